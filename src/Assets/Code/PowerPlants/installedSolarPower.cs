/*
 * Holds total installed solar power as a static, reset to zero when the scene starts.
 */
using UnityEngine;

namespace Assets.Code.PowerPlants
{
    public class installedSolarPower : MonoBehaviour
    {
        public static int solarInstalledPower;

        void Start()
        {
            solarInstalledPower = 0;
        }
    }
}
