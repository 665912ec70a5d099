/*
 * Models the biomass plant's fuel as a shared static quota. ControlPanel turns the three static
 * turbine flags into output, at 6 per running turbine. BiomassLevel1 then burns fuel in proportion
 * to that output, plus a fixed startup charge for each turbine still warming up. It also adds a
 * once-a-day top-up around midday and caps the level at 35. The flags and quota are static, so
 * every instance reads and changes the same values; the top-up latch i is per instance.
 */
using System;
using Assets.Code.Scripts;
using UnityEngine;

namespace Assets.Code.PowerPlants
{
    public class BiomassThermoelectric
    {
        public static bool t1Bool;
        public static bool t2Bool;
        public static bool t3Bool;
        public static decimal quota = 35.0m;
        public decimal startup_fuel;
        public decimal startup_fuel1;
        public decimal startup_fuel2;
        public decimal startup_fuel3;

        public float biomassprod;
        public int i = 1;

        /// <summary>
        /// Constructing any instance resets the shared turbine flags to off.
        /// </summary>
        public BiomassThermoelectric ()
        {
            t1Bool = false;
            t2Bool = false;
            t3Bool = false;
            biomassprod = 0;
        }

        public float ControlPanel ()
        {
            float baProd = (t1Bool) ? 6 : 0;
            float bbProd = (t2Bool) ? 6 : 0;
            float bcProd = (t3Bool) ? 6 : 0;
            biomassprod = baProd + bbProd + bcProd;

            return biomassprod;
        }

        /// <summary>
        /// Example: two hot turbines give 12, costing 12 × 0.0015 = 0.018 per call; a third turbine
        /// on but still below 100 degrees adds 0.003.
        /// </summary>
        public int BiomassLevel1(float biomassprod)
        {
            decimal factorb = 0.0015m;
            if (biomassBackgroundChange.turbine1_startup == 1 && biomassPowerControlPanel.biotemperature1 < 100) { startup_fuel1 = 0.003m; }
            else { startup_fuel1 = 0; }
            if (biomassBackgroundChange.turbine2_startup == 1 && biomassPowerControlPanel.biotemperature2 < 100) { startup_fuel2 = 0.003m; }
            else { startup_fuel2 = 0; }
            if (biomassBackgroundChange.turbine3_startup == 1 && biomassPowerControlPanel.biotemperature3 < 100) { startup_fuel3 = 0.003m; }
            else { startup_fuel3 = 0; }

            startup_fuel = startup_fuel1 + startup_fuel2 + startup_fuel3;

            decimal cost;
            decimal production = Math.Round((decimal)biomassprod, 1);
            cost = production * factorb;
            cost = cost + startup_fuel;

            quota = quota - cost;

            // i latches the +15 top-up so it is applied once between game time 11.8 and 13.0, and
            // is rearmed only from 23.0.
            if (TimeManager.gametimeDecimal >= 11.8m && i == 1 && TimeManager.gametimeDecimal <= 13.0m)
            {
                quota = quota + 15m;
                i = 0;
            }
            if (TimeManager.gametimeDecimal >= 23.0m && i == 0)
                i = 1;

            if (quota > 35.0m)
                quota = 35.0m;

            // decimal.ToInt32 truncates toward zero, so a quota of 34.99 returns 34.
            int q = decimal.ToInt32(quota);

            return q;
        }
    }
}
