/*
 * Animates a flowing river by showing one of three images at a time in turn, with the cycle speed
 * picked from which of HydroElectric's t1Bool, t2Bool and t3Bool are true. Update tests the
 * combinations in an else-if chain. The matching branch sets the timings and restarts the timers
 * through animate, or hides the river when all three are false. Each branch clears its own flag
 * among a to f and sets the others to 1, so a combination is applied once when it appears and
 * applied again only after another combination has taken over.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;
using Assets.Code.PowerPlants;

namespace Assets.Code.Interfaces
{
    class River : MonoBehaviour
    {
        public Image river1;
        public Image river2;
        public Image river3;

        /// <summary>
        /// k is the full cycle period, and i and j delay the second and third images, so each image
        /// shows for a third of the period.
        /// </summary>
        public float i;
        public float j;
        public float k;

        /// <summary>
        /// Each of a to f is 0 while its combination is the one on screen, and 1 otherwise.
        /// </summary>
        private int a;
        private int b;
        private int c;
        private int d;
        private int e;
        private int f;
        // Use this for initialization
        void Start()
        {
            //First animation speeds
            i = 0.3f;
            j = 0.6f;
            k = 0.9f;

            // a starts at 0 because Start already runs the t1-only timings. The other combinations
            // stay ready to apply on the first frame they match.
            a = 0;
            b = 1;
            c = 1;
            d = 1;
            e = 1;
            f = 1;

            // No cancels are needed here, since no timers are scheduled yet.
            animate_start();
        }

        // Update is called once per frame
        void Update()
        {
            //Starting state
            if (HydroElectric.t1Bool == true & HydroElectric.t2Bool == false & HydroElectric.t3Bool == false & a == 1)
            {
                i = 0.3f;
                j = 0.6f;
                k = 0.9f;
                animate();
                a = 0;

                b = 1;
                c = 1;
                d = 1;
                e = 1;
                f = 1;
            }
            else


            //Changing between 3/4 and 1/2 speed
            if (HydroElectric.t1Bool == true & HydroElectric.t2Bool == true & HydroElectric.t3Bool == false & b == 1 || HydroElectric.t1Bool == true & HydroElectric.t2Bool == false & HydroElectric.t3Bool == true & b == 1)
            {
                // Because & binds tighter than ||, this matches t1 with exactly one of t2 or t3.
                // The 0.72 s cycle gives 0.24 s per image.
                i = 0.24f;
                j = 0.48f;
                k = 0.72f;
                animate();
                a = 1;

                b = 0;
                c = 1;
                d = 1;
                e = 1;
                f = 1;
            }
            else



            //Max speed (when t1,t2,t3 is true)
            if (HydroElectric.t1Bool == true & HydroElectric.t2Bool == true & HydroElectric.t3Bool == true & c == 1)
            {
                // All three on gives the fastest cycle, 0.54 s, or 0.18 s per image.
                i = 0.18f;
                j = 0.36f;
                k = 0.54f;
                animate();
                a = 1;

                b = 1;
                c = 0;
                d = 1;
                e = 1;
                f = 1;
            }
            else

            //River turned off
            if (HydroElectric.t1Bool == false & HydroElectric.t2Bool == false & HydroElectric.t3Bool == false & d == 1)
            {
                // The timers are cancelled before hiding, so a pending callback cannot show an
                // image again.
                CancelInvoke("riversprite1");
                CancelInvoke("riversprite2");
                CancelInvoke("riversprite3");
                river1.enabled = false;
                river2.enabled = false;
                river3.enabled = false;
                a = 1;

                b = 1;
                c = 1;
                d = 0;
                e = 1;
                f = 1;
            }
            else


            //Changing between 1/2 and 3/4 speed
            if (HydroElectric.t1Bool == false & HydroElectric.t2Bool == true & HydroElectric.t3Bool == false & e == 1 || HydroElectric.t1Bool == false & HydroElectric.t2Bool == false & HydroElectric.t3Bool == true & e == 1)
            {
                // t2 or t3 alone gives the slowest cycle, 1.8 s, or 0.6 s per image.
                i = 0.6f;
                j = 1.2f;
                k = 1.8f;
                animate();
                a = 1;

                b = 1;
                c = 1;
                d = 1;
                e = 0;
                f = 1;
            }
            else

            //If river is on, with t2 and t3 true, but not t1 (half speed)
            if (HydroElectric.t1Bool == false & HydroElectric.t2Bool == true & HydroElectric.t3Bool == true & f == 1)
            {
                i = 0.5f;
                j = 1.0f;
                k = 1.5f;
                animate();
                a = 1;

                b = 1;
                c = 1;
                d = 1;
                e = 1;
                f = 0;
            }

        }

        void animate()
        {
            CancelInvoke("riversprite1");
            CancelInvoke("riversprite2");
            CancelInvoke("riversprite3");

            InvokeRepeating("riversprite1", 0, k);
            InvokeRepeating("riversprite2", i, k);
            InvokeRepeating("riversprite3", j, k);
        }

        void animate_start()
        {
            InvokeRepeating("riversprite1", 0, k);
            InvokeRepeating("riversprite2", i, k);
            InvokeRepeating("riversprite3", j, k);
        }

        void riversprite1()
        {
            river1.enabled = true;
            river2.enabled = false;
            river3.enabled = false;
        }

        void riversprite2()
        {
            river1.enabled = false;
            river2.enabled = true;
            river3.enabled = false;
        }

        void riversprite3()
        {
            river1.enabled = false;
            river2.enabled = false;
            river3.enabled = true;
        }


    }
}
