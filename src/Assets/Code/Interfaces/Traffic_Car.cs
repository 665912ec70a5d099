/*
 * Once the game time equals exactly 9.0, Update creates a single car object. k then stays 2, so no
 * second car is made for the component's lifetime.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;

namespace Assets.Code.Interfaces
{
    public class Traffic_Car : MonoBehaviour
    {

        Traffic_Car.car car1;

        int k = 1;
        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {

            if (TimeManager.gametimeDecimal == 9.0M & k == 1)
            {
                car1 = new Traffic_Car.car();
                k = 2;
            }

        }
        public class  car
        {
            public Image car_right;
            public Image car_left;

            float X = 1f;
            float Y = 1f;
            float Z = 1f;
            

            /// <summary>
            /// Each call shows car_right and steps it by (1.8, 0.94) from (1, 1, 1), so the first
            /// call places it at (2.8, 1.94, 1).
            /// </summary>
            public void car_move()
            {
                car_right.enabled = true;
                X += 1.8f;
                Y += 0.94f;
                car_right.transform.localPosition = new Vector3(X, Y, Z);
            }
        }
    }
}
