/*
 * Sells coal deliveries for the coal plant. The button is usable only when the player can afford
 * 250, ThermoElectric.quota is below 17 and no train is running. A purchase plays a train
 * animation driven by timed invokes and refills quota to 35 partway through. Up to four deliveries
 * can be bought, and a label counts down how many remain. tipCoalReady goes from 0 to 1 when coal
 * is affordable and quota is below 10, and becomes 2 on any purchase.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.Code.States;
using Assets.Code.PowerPlants;

namespace Assets.Code.Scripts
{
    public class BuyCoal : MonoBehaviour
    {
        public Button buyCoal;
        public Image rectangle;
        int coalcost;
        public AudioSource buycoal;
        public int coal_stock = 0;
        public Text coal_stock_countdown;
        public int countdown;
        public static int tipCoalReady;
        /// <summary>
        /// Set to 0 during a delivery and back to 1 by train_destroy, so only one train runs at a
        /// time.
        /// </summary>
        public int buyCoalButtonIndex = 1;

        public Image train;
        private float i;
        private float j;
        int k;
        void Start()
        {
            i = 0.0f;
            j = 0.0f;
            coalcost = 250;
            train.enabled = false;
            coal_stock = 0;
            countdown = 4;
            coal_stock_countdown.text = countdown.ToString();

                if (SceneManager.GetActiveScene().name == "scene1")
                {
                    rectangle.enabled = true;
                }
                else
                {
                    rectangle.enabled = false;
                }
        }

        void Update()
        {
            if (SceneManager.GetActiveScene().name == "scene1" && coalthermoelectricUnlock.coalUnlocked == 1)
            {
                rectangle.enabled = false;
            }

            if (Money.money >= coalcost && ThermoElectric.quota < 17.0m && buyCoalButtonIndex == 1  )
            {
                buyCoal.interactable = true;
            }
            else
            {
                buyCoal.interactable = false;
            }
            if(Money.money >= coalcost && ThermoElectric.quota < 10.0m && tipCoalReady == 0)
            {
                tipCoalReady = 1;
            }
        }
        public void OnClick()
        {
            if (Money.money >= coalcost && StateManager.activeState as PlayState != null && coal_stock < 4)
            {
                buycoal.Play();
                Money.money = Money.money - coalcost;
                train.enabled = true;
                // Timeline after a click: movement starts at 0.5 s and stops at 3.2 s. The quota
                // refills at 3.7 s, during the 1.5 s pause. Movement resumes at 4.7 s, and the
                // train is hidden at 9.2 s.
                InvokeRepeating("train_move", 0.5f, 0.01f);
                Invoke("train_stop", 3.2f);
                Invoke("coal_refill", 3.7f);
                coal_stock = coal_stock + 1;
                // Example: the label starts at 4 and reads 0 after the fourth delivery, when
                // coal_stock reaches 4 and further clicks are refused.
                countdown = countdown - 1;
                tipCoalReady = 2;
                buyCoalButtonIndex = 0;
                coal_stock_countdown.text = countdown.ToString();
            }
            if(SceneManager.GetActiveScene().name == "scene3" && coal_stock == 4)
            {
                buyCoal.interactable = false;
            }

        }
        void coal_refill ()
        {
            ThermoElectric.quota = 35.0m;
        }
        void train_move ()
        {
            // Each call moves the train 1.8 right and slightly down; the descent per step differs
            // in scene3.
            train.transform.localPosition = new Vector3(390 + i, 785 - j, 0f);

            i = i + 1.8f;

            if (SceneManager.GetActiveScene().name == "scene3")
            {
                j = j + 0.85f;
            }
            else
            {
                j = j + 0.89f;
            }
        }
        void train_stop ()
        {
            CancelInvoke("train_move");
            InvokeRepeating("train_move", 1.5f, 0.01f);
            Invoke("train_destroy", 6f);
        }
        void train_destroy()
        {
            CancelInvoke("train_move");
            train.enabled = false;
            i = 0f;
            j = 0f;
            // Offsets are cleared so the next delivery starts from the same point.
            train.transform.localPosition = new Vector3(390 + i, 780 - j, 0f);
            buyCoalButtonIndex = 1;
        }
    }
}
