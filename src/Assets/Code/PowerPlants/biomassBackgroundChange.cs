/*
 * Drives the biomass plant's visuals and startup flags. Every 0.1 s, biomassChangeBackground shows
 * the control panel, level bar, backgrounds and towers only for turbines bought, per
 * biomassUpgrade.turbinesnumber. For each bought turbine it picks a sprite: off while its toggle
 * is off, hold while on but below 100 degrees, and on at 100. The same pass sets the static
 * startup flags that BiomassThermoelectric reads to charge startup fuel. Update forces every
 * toggle off once the biomass level reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.PowerPlants;

namespace Assets.Code.PowerPlants
{
    public class biomassBackgroundChange : MonoBehaviour
    {
        public Image Background1;
        public Image Background2;
        public Image Background3;
        public Image Tower1;
        public Image Tower2;
        public Image Tower3;

        public Sprite on;
        public Sprite off;
        public Sprite hold;
        public Image biomasslevelbar;

        public Image Control_panel;
        public Toggle turbine1;
        public Toggle turbine2;
        public Toggle turbine3;

        public static int turbine1_startup;
        public static int turbine2_startup;
        public static int turbine3_startup;

        void Start()
        {
            InvokeRepeating("biomassChangeBackground", 0.1f, 0.1f);
            turbine3.isOn = false;
        }

        void Update()
        {
            // Before the level bar's first update at 0.1 s, blevel can still read 0, so the check
            // waits past that point.
            if (Time.timeSinceLevelLoad > 0.1 && BiomassLevelBar.blevel == 0) { turbine1.isOn = false; turbine2.isOn = false; turbine3.isOn = false; }
        }

        public void biomassChangeBackground()
        {
            if (biomassUpgrade.turbinesnumber >= 1)
            {
                Control_panel.enabled = true;
                biomasslevelbar.enabled = true;
                Background1.enabled = true;

                // A startup flag is 1 both while warming and once running, and drops to 0 only
                // when the toggle is off. BiomassThermoelectric charges startup fuel only while
                // the temperature is below 100.
                if (turbine1.isOn)
                {
                    if (turbine1.isOn && biomassPowerControlPanel.biotemperature1 == 100) { Background1.sprite = on; turbine1_startup = 1; }
                    if (turbine1.isOn && biomassPowerControlPanel.biotemperature1 < 100) { Background1.sprite = hold; turbine1_startup = 1; }
                }
                else { Background1.sprite = off; turbine1_startup = 0;  }
            }
            else
            {
              // With no turbine bought, the startup flags keep whatever values they last had.
              Background1.enabled = false;
              Control_panel.enabled = false;
              biomasslevelbar.enabled = false;
            }

            if (biomassUpgrade.turbinesnumber >= 1) { Tower1.enabled = true; }
            else { Tower1.enabled = false; }

            // Turbines two and three follow the same rules, each shown only once that many
            // turbines are bought.
            if (biomassUpgrade.turbinesnumber >= 2)
            {
                Background2.enabled = true;
                if (turbine2.isOn)
                {
                    if (turbine2.isOn && biomassPowerControlPanel.biotemperature2 == 100) { Background2.sprite = on; turbine2_startup = 1; }
                    if (turbine2.isOn && biomassPowerControlPanel.biotemperature2 < 100) { Background2.sprite = hold; turbine2_startup = 1; }
                }
                else { Background2.sprite = off; turbine2_startup = 0;  }
            }
            else { Background2.enabled = false; }
            if (biomassUpgrade.turbinesnumber >= 2) { Tower2.enabled = true; }
            else { Tower2.enabled = false; }

            if (biomassUpgrade.turbinesnumber >= 3)
            {
                Background3.enabled = true;

                if (turbine3.isOn)
                {
                    if (turbine3.isOn && biomassPowerControlPanel.biotemperature3 == 100) { Background3.sprite = on; turbine3_startup = 1; }
                    if (turbine3.isOn && biomassPowerControlPanel.biotemperature3 < 100) { Background3.sprite = hold; turbine3_startup = 1; }
                }
                else { Background3.sprite = off; turbine3_startup = 0;  }
            }
            else { Background3.enabled = false; }
            if (biomassUpgrade.turbinesnumber >= 3) { Tower3.enabled = true; }
            else { Tower3.enabled = false; }
        }
    }
}
