using Assets.Code.Interfaces;
using UnityEngine;

namespace Assets.Code.States
{
    // The level runs until the progress bar is full or the popularity bar is empty.
    public class PlayState : IStateBase
    {
        private StateManager manager;

        public PlayState(StateManager managerRef)
        {
            manager = managerRef;
            Time.timeScale = 1;
        }

        public void StateUpdate()
        {
            if (Progress.progress >= 1)
            {
                manager.SwitchState(new WonLevel1(manager));
            }
            else if (Popularity.pop <= 0)
            {
                manager.SwitchState(new LostState(manager));
            }
        }

        // The panels are drawn by PanelManager from the active state.
        public void ShowIt()
        {
        }
    }
}
