/*
 * Gives read-only static access to TimeManager2's clock values under shorter names. Each getter
 * returns the field's current value with no caching.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


namespace Assets.Code.Scripts
{
    public class TimeManager
    {
        public static int gametime // Devolve TimeManager2.gametime1 com o nome gametime.
        {
            get
            {
                return TimeManager2.gametime1;
            }
        }
        public static decimal gametimeDecimal
        {
            get
            {
                return TimeManager2.gametimedecimal;

            }
        }
        /// <summary>
        /// Even-tenth time used as the load-curve key in LoadDiagramManager.
        /// </summary>
        public static decimal gametimeDecimalpairs
        {
            get
            {
                return TimeManager2.gametimedecimalpairs;

            }
        }

    }
}
