/*
 * Sets the three coal turbine panels to on, hold or off sprites from their toggles and the
 * temperatures in thermoPowerControlPanel. Every 0.1 s thermoChangeBackground also publishes
 * static startup flags, which ThermoElectric.CoalLevel1 reads to charge startup fuel. During
 * BeginState, Update also calls a tutorial variant that changes sprites only. When play begins in
 * scene3, Update turns turbine 1 on once, and it switches every turbine off when the coal bar is
 * empty.
 */
using Assets.Code.Scripts;
using Assets.Code.States;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.Code.PowerPlants;

namespace Assets.Code.PowerPlants
{
    public class thermoBackgroundChange : MonoBehaviour
    {

        public Image Background1;
        public Image Background2;
        public Image Background3;

        public Sprite on;
        public Sprite off;
        public Sprite hold;

        public Toggle turbine1;
        public Toggle turbine2;
        public Toggle turbine3;
     
        /// <summary>
        /// One-shot guard: it is 1 until the scene3 auto start in Update has run, then 2.
        /// </summary>
        private int i;

        /// <summary>
        /// These flags are 1 while the matching toggle is on and 0 while it is off;
        /// thermoChangeBackground refreshes them.
        /// </summary>
        public static int turbine1_startup;
        public static int turbine2_startup;
        public static int turbine3_startup;

        private void Start()
        {
            // The first call lands 0.1 s after Start, so it already sees the toggles reset below.
            InvokeRepeating("thermoChangeBackground", 0.1f, 0.1f);
            turbine3.isOn = false;
            turbine2.isOn = false;
            turbine1.isOn = false;
            i = 1;
            if (SceneManager.GetActiveScene().name == "scene3")
            {
                turbine2.isOn = false;
                Background2.sprite = off;

            }
            if (SceneManager.GetActiveScene().name == "scene1")
            {
                turbine1.isOn = false;
                Background1.sprite = off;
                turbine2.isOn = false;
                Background2.sprite = off;
                turbine3.isOn = false;
                Background3.sprite = off;

            }

            // Turbine 3 ends up switched off and drawn off in every scene, whatever the scene
            // branches above did.
            turbine3.isOn = false;
            Background3.sprite = off;

        }

        // Update is called once per frame
        void Update()


        {
            if (StateManager.activeState is BeginState)
            {
                thermoChangeBackground_tutorial();
            }
            // Runs only on the first PlayState frame. Setting i to 2 stops turbine 1 from being
            // forced on again after the player turns it off.
            if ((StateManager.activeState is PlayState) && (i == 1))
            {
                if (SceneManager.GetActiveScene().name == "scene3")
                {
                    i = 2;
                    turbine1.isOn = true;
                    turbine3.isOn = false;
                    Background1.sprite = on;

                    if (SceneManager.GetActiveScene().name == "scene4" || SceneManager.GetActiveScene().name == "scene2")
                    {
                        turbine2.isOn = true;
                        Background1.sprite = on;

                    }

                }
            }
            // More than 0.2 s after load, a coal level of zero or below turns every toggle off. On
            // its next run thermoChangeBackground then draws them off and clears their startup
            // flags.
            if (Time.timeSinceLevelLoad > 0.2 && CoalLevelBar.clevel <= 0)
            {
                turbine1.isOn = false;
                turbine2.isOn = false;
                turbine3.isOn = false;
            }
        }


        /// <summary>
        /// Updates sprites only and is called every frame during BeginState. The repeating
        /// thermoChangeBackground keeps setting the startup flags during that time as well.
        /// </summary>
        public void thermoChangeBackground_tutorial()
        {
            if (turbine1.isOn)
            {

                if ((turbine1.isOn == true) && (thermoPowerControlPanel.temperature1 == 100))
                {
                    Background1.sprite = on;
                }

                if ((turbine1.isOn == true) && (thermoPowerControlPanel.temperature1 < 100))
                {
                    Background1.sprite = hold;

                }

            }
            else
            {

                Background1.sprite = off;
            }

            if (turbine2.isOn)
            {
                if ((turbine2.isOn == true) && (thermoPowerControlPanel.temperature2 == 100))
                {
                    Background2.sprite = on;
                }
                if ((turbine2.isOn == true) && (thermoPowerControlPanel.temperature2 < 100))
                {
                    Background2.sprite = hold;
                }
            }
            else
            {
                Background2.sprite = off;
            }

            if (turbine3.isOn)
            {
                if ((turbine3.isOn == true) && (thermoPowerControlPanel.temperature3 == 100))
                {
                    Background3.sprite = on;
                }
                if ((turbine3.isOn == true) && (thermoPowerControlPanel.temperature3 < 100))
                {
                    Background3.sprite = hold;
                }
            }
            else
            {
                Background3.sprite = off;

            }

        }
        /// <summary>
        /// A toggled-on turbine shows hold below 100 degrees and on at exactly 100. Temperatures
        /// are clamped to 0..100, so one of the two always applies. In both cases its startup flag
        /// is 1, and ThermoElectric uses the temperature to decide whether startup fuel is spent.
        /// </summary>
        public void thermoChangeBackground()
        {
            if (turbine1.isOn)
            {

                if ((turbine1.isOn == true) && (thermoPowerControlPanel.temperature1 == 100))
                {
                    Background1.sprite = on;
                    turbine1_startup = 1;
                }

                if ((turbine1.isOn == true) && (thermoPowerControlPanel.temperature1 < 100))
                {
                    Background1.sprite = hold;
                    turbine1_startup = 1;
                }

            }
            else
            {

                Background1.sprite = off;
                turbine1_startup = 0;
            }

            if (turbine2.isOn)
            {
                if ((turbine2.isOn == true) && (thermoPowerControlPanel.temperature2 == 100))
                {
                    Background2.sprite = on;
                    turbine2_startup = 1;
                }
                if ((turbine2.isOn == true) && (thermoPowerControlPanel.temperature2 < 100))
                {
                    Background2.sprite = hold;
                    turbine2_startup = 1;
                }
            }
            else
            {
                Background2.sprite = off;
                turbine2_startup = 0;
            }

            if (turbine3.isOn)
            {
                if ((turbine3.isOn == true) && (thermoPowerControlPanel.temperature3 == 100))
                {
                    Background3.sprite = on;
                    turbine3_startup = 1;
                }
                if ((turbine3.isOn == true) && (thermoPowerControlPanel.temperature3 < 100))
                {
                    Background3.sprite = hold;
                    turbine3_startup = 1;
                }
            }
            else
            {
                Background3.sprite = off;
                turbine3_startup = 0;

            }

        }









    }
}
