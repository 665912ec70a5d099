using Assets.Code.Interfaces;
using Assets.Code.PowerPlants;
using UnityEngine;

namespace Assets.Code.States
{
    // The tutorial: the game is paused until the Play button is clicked.
    public class BeginState : IStateBase
    {
        private StateManager manager;

        public BeginState(StateManager managerRef)
        {
            manager = managerRef;
            Time.timeScale = 0;

            // A level begins with full popularity and full water, coal and biomass.
            Popularity.pop = 1f;
            HydroElectric.quota = 35.0m;
            ThermoElectric.quota = 35.0m;
            BiomassThermoelectric.quota = 35.0m;
        }

        public void StateUpdate()
        {
            if (PanelManager.play == 1)
            {
                PanelManager.play = 0;
                manager.SwitchState(new PlayState(manager));
            }
        }

        // The panels are drawn by PanelManager from the active state.
        public void ShowIt()
        {
        }
    }
}
