/*
 * Derives the game clock from Time.timeSinceLevelLoad at 10 seconds per game hour, plus a
 * per-scene starting hour. Each frame it writes statics for the integer hour, the hour rounded to
 * one decimal, and an even-tenth version used as a lookup key. i and j count completed days, so
 * times past 24 wrap back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Assets.Code.Scripts
{

    public class TimeManager2 : MonoBehaviour
    {
        public static int gametimeraw;

        public int headStart;
        public static decimal gametimedecimalraw;
        public static decimal gametimedecimal;
        public static decimal gametimedecimalpairs;



        public int i;
        public decimal j;
        #region PublicFields

        public static int gametime1;

        #endregion


        private void Start()
        {
            headStart = 0;
            i = 1;
            j = 1;
        }

        public void Update()
        {
            if (SceneManager.GetActiveScene().name == "scene1")
            {
                // scene1 starts at 8, scene3 at 2; any other scene keeps the 0 from Start.
                headStart = 8;
            }

            if (SceneManager.GetActiveScene().name == "scene3")
            {
                headStart = 2;
            }



            // Example: scene1 at 95 s gives 8 + 9 = 17.
            gametimeraw = (headStart + (int)(Time.timeSinceLevelLoad / 10f));
            if (gametimeraw > 24)
            {
                // Example: raw 30 with i = 1 gives 6. When the wrapped hour reaches 25 (raw 49), i
                // advances so the next frame subtracts 48.
                gametime1 = gametimeraw - (24 * i);
                if (gametime1 == 25)
                {
                    i += 1;
                }

            }

            if (gametimeraw <= 24)
            {
                gametime1 = gametimeraw;
            }



            gametimedecimalraw = headStart + (decimal)(Time.timeSinceLevelLoad / 10f);
            // Example: raw 30.37 with j = 1 gives 6.37, rounded to 6.4.
            if (gametimedecimalraw > 24 * j)
            {
                gametimedecimal = gametimedecimalraw - 24 * j;
                gametimedecimal = System.Math.Round(gametimedecimal, 1);
                if (gametimedecimal == 25)
                {
                    j += 1;
                }

            }

            // Compares against a plain 24, so this branch covers only the first day.
            if (gametimedecimalraw <= 24)
            {
                gametimedecimal = gametimedecimalraw;
                gametimedecimal = System.Math.Round(gametimedecimal, 1);
            }

            // Example: 17.4 stays 17.4, while 17.3 has remainder 0.1 and becomes 17.4, so odd
            // tenths round up to the next even tenth.
            if (gametimedecimal % 0.2M == 0)
            {
                gametimedecimalpairs = gametimedecimal;
            }
            if (gametimedecimal % 0.2M != 0)
            {
                gametimedecimalpairs = gametimedecimal + 0.1M;
            }
        }
    }
}
