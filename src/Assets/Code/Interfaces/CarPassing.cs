/*
 * Drives a daily car animation from game time. On the frame where the time is exactly 9.0, the
 * first car's right-facing image is placed at (-35, 531) and stepped down and to the right every
 * 0.05 s. On the frame at 23.0 the timer is cancelled and the offsets are reset. All six car
 * images start hidden, and k lets each start happen once per day.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;

namespace Assets.Code.Interfaces
{
    public class CarPassing : MonoBehaviour
    {
        public Image car1_right;
        public Image car1_left;
        public Image car2_right;
        public Image car2_left;
        public Image car3_right;
        public Image car3_left;

        public int k;
        public float i;
        public float j;

        // Use this for initialization
        void Start()
        {
            k = 1;
            i = 0;
            j = 0;
            car1_right.enabled = false;
            car1_left.enabled = false;
            car2_right.enabled = false;
            car2_left.enabled = false;
            car3_right.enabled = false;
            car3_left.enabled = false;
        }


        void Update()
        {

            if (TimeManager.gametimeDecimal == 9.0M & k == 1)
            {
                car1_right.enabled = true;
                car1_right.transform.localPosition = new Vector3(-35, 531, 0);
                InvokeRepeating("car_move_1", 0, 0.05f);
                k = 2;
            }

            if (TimeManager.gametimeDecimal == 23.0M & k == 2)
            {
                CancelInvoke("car_move_1");
                k = 1;
                i = 0;
                j = 0;
            }

        }

        void car_move_1()
        {
            // Each tick draws at the current offset and then grows it, so after 100 ticks the next
            // draw lands at (145, 437).
            car1_right.transform.localPosition = new Vector3(-35 + i, 531 - j, 0);
            i += 1.8f;
            j += 0.94f;
        }
        void car_move_2()
        {
            CancelInvoke("car_move_1");
            car1_left.enabled = true;
            car1_left.transform.localPosition = new Vector3(240 + i, 280 - j, 0);
            InvokeRepeating("car_move_3", 0, 0.05f);
        }
        void car_move_3()
        {
            car1_left.transform.localPosition = new Vector3(240 + i, 280 - j, 0);
        }

    }
}
