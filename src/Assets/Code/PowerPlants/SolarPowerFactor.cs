/*
 * Maps each game hour 0–23 to a solar output fraction: zero from 0 to 7 and from 20 on, rising to
 * 1.0 across hours 12–14 and falling through the afternoon. The static constructor fills the table
 * once, before it is first used.
 */
using System.Collections.Generic;

namespace Assets.Code.PowerPlants
{
    public class SolarPowerFactor
    {
        public static Dictionary<int, float> powerFactor;

        static SolarPowerFactor()
        {
            powerFactor = new Dictionary<int, float>();
            // Only these 24 keys exist, so TryGetValue fails for any other hour and the callers'
            // lookups leave their previous results in place.
            powerFactor.Add(0, 0.0f);
            powerFactor.Add(1, 0.0f);
            powerFactor.Add(2, 0.0f);
            powerFactor.Add(3, 0.0f);
            powerFactor.Add(4, 0.0f);
            powerFactor.Add(5, 0.0f);
            powerFactor.Add(6, 0.0f);
            powerFactor.Add(7, 0.0f);
            powerFactor.Add(8, 0.1f);
            powerFactor.Add(9, 0.5f);
            powerFactor.Add(10, 0.7f);
            powerFactor.Add(11, 0.9f);
            powerFactor.Add(12, 1.0f);
            powerFactor.Add(13, 1.0f);
            powerFactor.Add(14, 1.0f);
            powerFactor.Add(15, 0.9f);
            powerFactor.Add(16, 0.8f);
            powerFactor.Add(17, 0.7f);
            powerFactor.Add(18, 0.4f);
            powerFactor.Add(19, 0.2f);
            powerFactor.Add(20, 0.0f);
            powerFactor.Add(21, 0.0f);
            powerFactor.Add(22, 0.0f);
            powerFactor.Add(23, 0.0f);
        }
    }
}
