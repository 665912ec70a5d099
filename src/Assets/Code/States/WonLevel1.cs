using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.States
{
    // The level is won: time stops until Next is clicked.
    public class WonLevel1 : IStateBase
    {
        private StateManager manager;

        public WonLevel1(StateManager managerRef)
        {
            manager = managerRef;
            Time.timeScale = 0;
        }

        public void StateUpdate()
        {
            // scene3 is the last level: there next stays 1, so that PanelManager shows the end-of-game panel.
            if (PanelManager.next == 1 && SceneManager.GetActiveScene().name == "scene1")
            {
                PanelManager.next = 0;
                SceneManager.LoadScene("scene3");
            }
        }

        // The panels are drawn by PanelManager from the active state.
        public void ShowIt()
        {
        }
    }
}
