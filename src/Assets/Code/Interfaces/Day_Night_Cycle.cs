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
            if (TimeManager.gametimeDecimal < new decimal(60, 0, 0, false, 1))
            {
                daynightcolor = 0.3f;
                opacity = 1.0f;
                image.color = new Color(daynightcolor, daynightcolor, daynightcolor, opacity);
            }

            //Sunrise Event
            else if (TimeManager.gametimeDecimal >= new decimal(60, 0, 0, false, 1) & TimeManager.gametimeDecimal <= new decimal(80, 0, 0, false, 1) & i == 0)
            {
                InvokeRepeating("sunshine", 0f, 0.1f);
                i = 1;
            }

            //Keep it day
            else if (TimeManager.gametimeDecimal > new decimal(80, 0, 0, false, 1) & TimeManager.gametimeDecimal < new decimal(190, 0, 0, false, 1))
            {
                daynightcolor = 1.0f;
                opacity = 1.0f;
                CancelInvoke("sunshine");
            }

            //Sunset Event
            else if (TimeManager.gametimeDecimal >= new decimal(190, 0, 0, false, 1) & TimeManager.gametimeDecimal <= new decimal(210, 0, 0, false, 1) & i == 1)
            {
                InvokeRepeating("sunset", 0f, 0.1f);
                i = 0;
            }

            //Night Time
            else if (TimeManager.gametimeDecimal > new decimal(210, 0, 0, false, 1) & TimeManager.gametimeDecimal < new decimal(240, 0, 0, false, 1))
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
