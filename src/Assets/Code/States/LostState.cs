using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    // The level is lost: time stops until Restart is clicked, which loads the level again.
    public class LostState : IStateBase
    {
        private StateManager manager;

        public LostState(StateManager managerRef)
        {
            manager = managerRef;
            Time.timeScale = 0;
        }

        public void StateUpdate()
        {
            if (PanelManager.restart == 1)
            {
                PanelManager.restart = 0;
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }
        }

        // The panels are drawn by PanelManager from the active state.
        public void ShowIt()
        {
        }
    }
}
