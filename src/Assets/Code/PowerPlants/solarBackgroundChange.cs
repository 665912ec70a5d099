/*
 * Shows one solar panel image per panel bought through solarUpgrade, up to eight, plus the power
 * display once at least one exists. Start hides all panels, and Update enables panel n whenever
 * the count is at least n.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.States;

namespace Assets.Code.PowerPlants
{
    public class solarBackgroundChange : MonoBehaviour
    {
        public Image Panel1;
        public Image Panel2;
        public Image Panel3;
        public Image Panel4;
        public Image Panel5;
        public Image Panel6;
        public Image Panel7;
        public Image Panel8;
        public Image power_display;

        void Start()
        {
            Panel1.enabled = false;
            Panel2.enabled = false;
            Panel3.enabled = false;
            Panel4.enabled = false;
            Panel5.enabled = false;
            Panel6.enabled = false;
            Panel7.enabled = false;
            Panel8.enabled = false;
        }

        void Update()
        {
            // Update only ever enables panels; power_display is the one image it also hides, at a
            // count of zero. Panels already shown stay shown if the count later drops.
            if (solarUpgrade.panelsnumber >= 1) { Panel1.enabled = true; power_display.enabled = true; }
            else { power_display.enabled = false; }

            if (solarUpgrade.panelsnumber >= 2) { Panel2.enabled = true; }
            if (solarUpgrade.panelsnumber >= 3) { Panel3.enabled = true; }
            if (solarUpgrade.panelsnumber >= 4) { Panel4.enabled = true; }
            if (solarUpgrade.panelsnumber >= 5) { Panel5.enabled = true; }
            if (solarUpgrade.panelsnumber >= 6) { Panel6.enabled = true; }
            if (solarUpgrade.panelsnumber >= 7) { Panel7.enabled = true; }
            if (solarUpgrade.panelsnumber >= 8) { Panel8.enabled = true; }
        }
    }
}
