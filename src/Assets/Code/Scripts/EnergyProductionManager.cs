/*
 * Sums the output of this component's own power plant objects into the static producedEnergy every
 * frame, choosing which plants count by the active scene's name. Each plant is a private instance
 * created with the component, and its ControlPanel() is called again on every frame. In a scene
 * not named here, producedEnergy keeps whatever value it last had.
 */
using Assets.Code.PowerPlants;
using UnityEngine;
using UnityEngine.SceneManagement;


using Random = UnityEngine.Random;
namespace Assets.Code.Scripts
{
    public class EnergyProductionManager : MonoBehaviour
    {
        /// <summary>
        /// Static, so other scripts read it without a reference; it is only ever overwritten, never
        /// reset.
        /// </summary>
        public static float producedEnergy;

        // Valores das centrais
        HydroElectric hydro = new HydroElectric();
        ThermoElectric thermo = new ThermoElectric();
        SolarPowerPlant solar = new SolarPowerPlant();
        WindPowerPlant wind = new WindPowerPlant();
        BiomassThermoelectric bio = new BiomassThermoelectric();

        public void Update()
        {
            if (SceneManager.GetActiveScene().name == "scene1")
            {
                // scene1 counts hydro, thermo and solar, while scene2 below counts only hydro and
                // thermo.
                producedEnergy = hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel();
            }
            else
            {

                if (SceneManager.GetActiveScene().name == "scene2")
                {
                    producedEnergy = hydro.ControlPanel() + thermo.ControlPanel();
                }
                else
                {
                    if (SceneManager.GetActiveScene().name == "scene3")
                    {
                        // scene3 and scene4 compute the same five-plant sum.
                        producedEnergy = hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel() + wind.ControlPanel() + bio.ControlPanel();
                    }
                    else
                    {
                        if (SceneManager.GetActiveScene().name == "scene4")
                        {
                            producedEnergy = hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel() + wind.ControlPanel() + bio.ControlPanel();
                        }
                    }
                }

            }
        }
    }
}
