/*
 * Tints the attached Image every frame by game time. It is dark (0.3 grey) before 6, a rising ramp
 * starts between 6 and 8, it is full bright after 8 until 19, a falling ramp starts between 19 and
 * 21, and it is 0.3 again after 21. The ramps are repeating timers that change daynightcolor, and
 * i alternates so each ramp starts once per day.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;

namespace Assets.Code.Interfaces
{
    class Day_Night_Cycle : MonoBehaviour
    {

        private Image image;

        private float daynightcolor;
        private float opacity;
        private int i;

        // Use this for initialization
        void Start()
        {
            image = GetComponent<Image>();

            i = 0;

            daynightcolor = 1.0f;
            opacity = 1.0f;
            image.color = new Color(daynightcolor, daynightcolor, daynightcolor, opacity);
        }

        // Update is called once per frame
        void Update()
        {

            //Night before sunrise
            if (TimeManager.gametimeDecimal < 6.0M)
            {
                daynightcolor = 0.3f;
                opacity = 1.0f;
                image.color = new Color(daynightcolor, daynightcolor, daynightcolor, opacity);
            }

            //Sunrise Event
            else if (TimeManager.gametimeDecimal >= 6.0M & TimeManager.gametimeDecimal <= 8.0M & i == 0)
            {
                // While i is 1 between 6 and 8 no branch matches, so this timer keeps raising the
                // value and the assignment at the end of Update writes it out. At 0.0035 every 0.1
                // s, going from 0.3 to 1.0 takes 200 ticks, about 20 s.
                InvokeRepeating("sunshine", 0f, 0.1f);
                i = 1;
            }

            //Keep it day
            else if (TimeManager.gametimeDecimal > 8.0M & TimeManager.gametimeDecimal < 19.0M)
            {
                daynightcolor = 1.0f;
                opacity = 1.0f;
                CancelInvoke("sunshine");
            }

            //Sunset Event
            else if (TimeManager.gametimeDecimal >= 19.0M & TimeManager.gametimeDecimal <= 21.0M & i == 1)
            {
                InvokeRepeating("sunset", 0f, 0.1f);
                i = 0;
            }

            //Night Time
            else if (TimeManager.gametimeDecimal > 21.0M & TimeManager.gametimeDecimal < 24.0M)
            {
                daynightcolor = 0.3f;
                opacity = 1.0f;
                CancelInvoke("sunset");
            }

            image.color = new Color(daynightcolor, daynightcolor, daynightcolor, opacity);

        }

        void sunshine()
        {
            daynightcolor += 0.0035f;
        }

        void sunset()
        {
            daynightcolor -= 0.0035f;
        }

    }
}
