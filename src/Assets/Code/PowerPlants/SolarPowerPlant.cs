/*
 * Computes solar output as installed panel power times the current hour's factor, rounded to a
 * whole number.
 */
using System;
using Assets.Code.Scripts;
using UnityEngine;

namespace Assets.Code.PowerPlants
{
    public class SolarPowerPlant
    {
        public float solarprod;
        float powerfactor;

        public SolarPowerPlant()
        {
              powerfactor = 0.0f;
        }

        public void Update()
        {

        }

        public float ControlPanel()
        {
            // If the hour is missing, solarprod keeps its last value. Math.Round rounds halves to
            // even: 9 installed at hour 9 gives 4.5, which becomes 4.
            if (SolarPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out powerfactor))
            {
                solarprod = installedSolarPower.solarInstalledPower * (powerfactor);
            }

            solarprod = (float)Math.Round(solarprod, 0);

            return solarprod;
        }
    }
}
