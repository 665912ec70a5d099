/*
 * Each frame stores the current output of this component's own solar, wind and biomass plant
 * objects in three separate statics. This lets other scripts read each renewable source on its
 * own, in any scene.
 */
using Assets.Code.PowerPlants;
using UnityEngine;

using Random = UnityEngine.Random;

namespace Assets.Code.Scripts
{
    public class RenewableProductionManager : MonoBehaviour
    {
        public static float producedSolar;
        public static float producedWind;
        public static float producedBio;

        // Valores das centrais
        SolarPowerPlant solar = new SolarPowerPlant();
        WindPowerPlant wind = new WindPowerPlant();
        BiomassThermoelectric bio = new BiomassThermoelectric();

        public void Update()
        {
           
            // Overwritten every frame, with no scene check, unlike the sums in
            // EnergyProductionManager.
            producedSolar = solar.ControlPanel();
            producedWind = wind.ControlPanel();
            producedBio = bio.ControlPanel();
        }
    }
}
