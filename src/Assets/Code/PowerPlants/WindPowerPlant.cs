/*
 * Turns installed wind capacity into current output by scaling it with the factor for the current
 * game hour.
 */
using Assets.Code.Scripts;
using Assets.Code.States;
using System;


namespace Assets.Code.PowerPlants
{
    public class WindPowerPlant
    {
        public float windprod ;
        float powerfactor;
      

        public WindPowerPlant()
        {
            powerfactor = 0f;
        }

        public void Update()
        {

        }

        public float ControlPanel()
        {

            

            // Example: capacity 9 at hour 12 gives 9 × 0.44 = 3.96, which rounds to 4. An hour
            // missing from the table leaves the previous windprod in place.
            if (WindPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out powerfactor))
            {
                windprod = installedWindPower.windInstalledPower * powerfactor;
                
                
            }

            windprod = (float)Math.Round(windprod, 0);


                return windprod;

        }


    }

}
