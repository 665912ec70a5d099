/*
 * Runs a once-a-day truck animation keyed to game time. On the frame where the time equals exactly
 * 9.0, the right-facing truck is shown and stepped along a diagonal by a 0.05 s repeating timer.
 * After 9.2 s it is swapped for the left-facing truck, which steps the other way until a 17 s
 * timer stops it, then takes one more step 3 s later. The offsets i and j carry over from leg to
 * leg, and k blocks a restart until 23.0 resets all three.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;

namespace Assets.Code.Interfaces
{
    public class Biomass_delivery : MonoBehaviour
    {

        public Image truck_right;
        public Image truck_left;

        public int k;
        public float i;
        public float j;

        // Use this for initialization
        void Start()
        {
            k = 1;
            i = 0;
            j = 0;
            truck_left.enabled = false;
        }

        // Update is called once per frame
        void Update()
        {
            //Truck1 and truck 2 events
            if (TimeManager.gametimeDecimal == 9.0M & k == 1)
            {
                truck_right.enabled = true;
                truck_left.enabled = false;
                truck_right.transform.localPosition = new Vector3(1091 + i, 1123 - j, 0);
                // About 185 ticks run before the swap, which leaves i near 333 and j near 157 for
                // the next leg.
                InvokeRepeating("truck_move_1", 0, 0.05f);
                Invoke("truck_move_2", 9.2f);
                k = 2;
            }

            if (TimeManager.gametimeDecimal == 23.0M & k == 2)
            {
                k = 1;
                i = 0;
                j = 0;
            }

        }

        void truck_move_1()
        {
            truck_right.transform.localPosition = new Vector3(1091 + i, 1123 - j, 0);
            i += 1.8f;
            j += 0.85f;
        }
        void truck_move_2()
        {
            CancelInvoke("truck_move_1");
            truck_right.enabled = false;
            truck_left.enabled = true;
            truck_left.transform.localPosition = new Vector3(1411 + i, 963 - j, 0);
            InvokeRepeating("truck_move_3", 0, 0.05f);
            Invoke("truck_move_4", 17);
        }
        void truck_move_3()
        {
            truck_left.transform.localPosition = new Vector3(1080 + i, 1114 - j, 0);
            i -= 1.8f;
            j += 0.87f;
        }
        void truck_move_4()
        {
            CancelInvoke("truck_move_3");
            Invoke("truck_move_5", 3);
        }

        void truck_move_5()
        {
            // This is reached through a single Invoke, so it moves the truck only one step.
            truck_left.transform.localPosition = new Vector3(1080 + i, 1114 - j, 0);
            i -= 1.8f;
            j += 0.87f;
        }

    }
}
