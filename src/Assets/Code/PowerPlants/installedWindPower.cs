/*
 * Holds total installed wind capacity; it is reset to zero at start and raised by windUpgrade.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.PowerPlants
{
    public class installedWindPower : MonoBehaviour
    {

        public static int windInstalledPower;

        void Start()
        {

            windInstalledPower = 0;
        }


    }
}
