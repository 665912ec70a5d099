/*
 * Holds a fixed hourly table of wind output factors, which WindPowerPlant and WindPowerFactor_Bar
 * look up by the game hour.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Code.PowerPlants
{
    public class WindPowerFactor

    {
        public static Dictionary<int, float> powerFactor = new Dictionary<int, float> ();
        //key: hour of day
        //val:  percentage 0..1
        static WindPowerFactor()
        {

            powerFactor.Add(0, 0.85f);
            powerFactor.Add(1, 0.86f);
            powerFactor.Add(2, 0.9f);
            powerFactor.Add(3, 0.92f);
            powerFactor.Add(4, 0.91f);
            powerFactor.Add(5, 0.91f);
            powerFactor.Add(6, 0.90f);
            powerFactor.Add(7, 0.82f);
            powerFactor.Add(8, 0.60f);
            powerFactor.Add(9, 0.58f);
            powerFactor.Add(10, 0.50f);
            powerFactor.Add(11, 0.48f);
            powerFactor.Add(12, 0.44f);
            powerFactor.Add(13, 0.41f);
            powerFactor.Add(14, 0.40f);
            powerFactor.Add(15, 0.37f);
            powerFactor.Add(16, 0.39f);
            powerFactor.Add(17, 0.43f);
            powerFactor.Add(18, 0.46f);
            powerFactor.Add(19, 0.60f);
            powerFactor.Add(20, 0.65f);
            powerFactor.Add(21, 0.69f);
            powerFactor.Add(22, 0.75f);
            powerFactor.Add(23, 0.79f);
        }

    }


}
