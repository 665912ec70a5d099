/*
 * Pulses a red overlay while GridState.i is 1. alarm raises opacity to 0.3, alarm2 hands off to
 * alarm3, alarm3 lowers it to 0, and alarm4 starts alarm again, each on 0.01 s timers after a 0.3
 * s pause. When GridState.i is 0, every timer is cancelled and the overlay is cleared. i arms the
 * alarm only after such a frame has been seen.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;

namespace Assets.Code.Interfaces
{
    class Grid_Off_Alarm2 : MonoBehaviour
    {

        private Image image;

        private float red;
        /// <summary>
        /// This is never assigned, so it stays 0 and the overlay is pure red.
        /// </summary>
        private float greenAndBlue;
        private float opacity;
        private int i;
        // Use this for initialization
        void Start()
        {
            image = GetComponent<Image>();
            i = 0;
            opacity = 0.0f;
            red = 1.0f;
        }

        // Update is called once per frame
        void Update()
        {
            //Alarm when grid turned off
            if (GridState.i == 1 & i == 1)
            {
                InvokeRepeating("alarm", 0.3f, 0.01f);
                i = 0;
            }

            //Stop alarm when grid activated
            if (GridState.i == 0 & i == 0)
            {
                CancelInvoke("alarm");
                CancelInvoke("alarm2");
                CancelInvoke("alarm3");
                CancelInvoke("alarm4");
                opacity = 0f;
                i = 1;
            }
            image.color = new Color(red, greenAndBlue, greenAndBlue, opacity);
        }

        void alarm()
        {
            // At 0.002 per 0.01 s, opacity climbs from 0 to 0.3 in about 150 ticks, roughly 1.5 s.
            opacity += 0.002f;
            if (opacity >= 0.3)
            {
                Invoke("alarm2", 0);
            }
        }
        void alarm2()
        {
            CancelInvoke("alarm");
            InvokeRepeating("alarm3", 0.3f, 0.01f);
        }

        void alarm3()
        {
            opacity -= 0.002f;
            if (opacity <= 0f)
            {
                Invoke("alarm4", 0);
            }
        }
        void alarm4()
        {
            CancelInvoke("alarm2");
            CancelInvoke("alarm3");
            InvokeRepeating("alarm", 0.3f, 0.01f);
        }
    }
}
