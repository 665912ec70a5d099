/*
 * From game time 3.0 on, shows the ambulance image and starts a 0.1 s timer that moves the
 * transform of the object this component sits on. The enabled check keeps the timer from being
 * started again.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;

namespace Assets.Code.Interfaces
{
    public class ambulance : MonoBehaviour
    {
        public Image ambulance_car;
        public Vector3 localPosition;

        float i;
        float j;

        // Use this for initialization
        void Start()
        {
            ambulance_car.enabled = false;
        }

        // Update is called once per frame
        void Update()
        {
            //Crash event
            if (TimeManager.gametimeDecimal >= 3.0M & !ambulance_car.enabled)
            {
                ambulance_car.enabled = true;
                InvokeRepeating("ambulance_movement1", 0.1f, 0.1f);
            }



        }

        void ambulance_movement1()
        {
            // Starting from zero offsets, the 101st tick draws at (500.3, 567.83).
            transform.localPosition = new Vector3(500 + i, 568 - j, 0);
            i += 0.003f;
            j += 0.0017f;
        }

    }
}
