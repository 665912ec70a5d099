/*
 * Tracks the hydro plant's water reserve as a shared static quota. ControlPanel sums turbine
 * output: 15 for turbine one and 3 each for the others. WaterLevel1 adds a fixed amount each call,
 * then subtracts output times a rate chosen by the load diagram stage.
 */
using System;
using Assets.Code.Scripts;
using UnityEngine;

namespace Assets.Code.PowerPlants
{
    public class HydroElectric
    {
        public static bool t1Bool;
        public static bool t2Bool;
        public static bool t3Bool;
        public static decimal quota = 35.0m;

        public float hydroprod;

        public HydroElectric ()
        {
            // Only the first turbine starts on; hydroProwerControlPanel later writes these static
            // flags.
            t1Bool = true;
            t3Bool = false;
            t2Bool = false;
            hydroprod = 0;
        }

        public float ControlPanel ()
        {
            float a = (t1Bool == true) ? 15 : 0;
            float b = (t2Bool == true) ? 3 : 0;
            float c = (t3Bool == true) ? 3 : 0;
            hydroprod = a + b + c;

            return hydroprod;
        }
        public float WaterLevel1(float prod)
        {
            decimal factora = 0.0035m;

            decimal factorb = 0.04m;

            quota = quota + factora;

            // Any LoadDiagramManager.i outside 1–4 keeps the 0.04 rate. Example at stage 1 with
            // only turbine one: 15 × 0.00055 = 0.00825 out against 0.0035 in, a net loss of
            // 0.00475 per call. Nothing here caps the result.
            if (LoadDiagramManager.i == 1) { factorb = 0.00055m; }
            if (LoadDiagramManager.i == 2) { factorb = 0.00155m; }
            if (LoadDiagramManager.i == 3) { factorb = 0.0005m; }
            if (LoadDiagramManager.i == 4) { factorb = 0.001m; }

            decimal cost;
            decimal production = Math.Round((decimal)prod, 1);
            cost = production * factorb;
            quota = quota - cost;
            float water = (float)quota;

            return water;
        }
    }
}
