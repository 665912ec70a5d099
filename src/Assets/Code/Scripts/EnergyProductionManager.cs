using Assets.Code.PowerPlants;
using UnityEngine;
using UnityEngine.SceneManagement;


using Random = UnityEngine.Random;
namespace Assets.Code.Scripts
{
    public class EnergyProductionManager : MonoBehaviour
    {
        public static float producedEnergy;

        // Valores das centrais
        HydroElectric hydro = new HydroElectric();
        ThermoElectric thermo = new ThermoElectric();
        SolarPowerPlant solar = new SolarPowerPlant();
        WindPowerPlant wind = new WindPowerPlant();
        BiomassThermoelectric bio = new BiomassThermoelectric();

        public void Update()
        {
            Scene actualScene = SceneManager.GetActiveScene();
            if (actualScene.name == "scene1")
            {
                producedEnergy = hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel();
            }
            else
            {

                Scene actualScene2 = SceneManager.GetActiveScene();
                if (actualScene2.name == "scene2")
                {
                    producedEnergy = hydro.ControlPanel() + thermo.ControlPanel();
                }
                else
                {
                    Scene actualScene3 = SceneManager.GetActiveScene();
                    if (actualScene3.name == "scene3")
                    {
                        producedEnergy = hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel() + wind.ControlPanel() + bio.ControlPanel();
                    }
                    else
                    {
                        Scene actualScene4 = SceneManager.GetActiveScene();
                        if (actualScene4.name == "scene4")
                        {
                            producedEnergy = hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel() + wind.ControlPanel() + bio.ControlPanel();
                        }
                    }
                }

            }
        }
    }
}
