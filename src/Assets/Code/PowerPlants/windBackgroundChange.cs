/*
 * Shows one wind turbine panel and rotor per built turbine, up to eight, by reading
 * windUpgrade.turbinesnumber every frame. Start hides every image and Update only ever enables
 * them, so panels already shown stay visible even if the count drops.
 */
using Assets.Code.Scripts;
using Assets.Code.States;
using UnityEngine.UI;
using UnityEngine;

namespace Assets.Code.PowerPlants
{
    public class windBackgroundChange : MonoBehaviour
    {

        

        /// <summary>
        /// Each panel image is paired with its rotor image; pair N is shown once N turbines exist.
        /// </summary>
        public Image Panel1;
        public Image Panel1_rotor;

        public Image Panel2;
        public Image Panel2_rotor;

        public Image Panel3;
        public Image Panel3_rotor;

        public Image Panel4;
        public Image Panel4_rotor;

        public Image Panel5;
        public Image Panel5_rotor;

        public Image Panel6;
        public Image Panel6_rotor;

        public Image Panel7;
        public Image Panel7_rotor;

        public Image Panel8;
        public Image Panel8_rotor;

        public Image power_display;

        /// <summary>
        /// All eight panels, their rotors and the power readout start hidden, so a scene with no
        /// turbines shows none of them.
        /// </summary>
        void Start()
        {
            
            Panel1.enabled = false;
            Panel1_rotor.enabled = false;

            Panel2.enabled = false;
            Panel2_rotor.enabled = false;

            Panel3.enabled = false;
            Panel3_rotor.enabled = false;

            Panel4.enabled = false;
            Panel4_rotor.enabled = false;

            Panel5.enabled = false;
            Panel5_rotor.enabled = false;

            Panel6.enabled = false;
            Panel6_rotor.enabled = false;

            Panel7.enabled = false;
            Panel7_rotor.enabled = false;

            Panel8.enabled = false;
            Panel8_rotor.enabled = false;

            power_display.enabled = false;
        }

        // Update is called once per frame
        void Update()
        {
            // The checks are cumulative: a count of 3 passes the first three tests and shows
            // panels 1 to 3. The power readout appears with the first turbine.
            if (windUpgrade.turbinesnumber >= 1)
            {
                Panel1.enabled = true;
                Panel1_rotor.enabled = true;
                power_display.enabled = true;
            }

            if (windUpgrade.turbinesnumber >= 2)
            {
                Panel2.enabled = true;
                Panel2_rotor.enabled = true;
               
            }

            if (windUpgrade.turbinesnumber >= 3)
            {
                Panel3.enabled = true;
                Panel3_rotor.enabled = true;
              
            }

            if (windUpgrade.turbinesnumber >= 4)
            {
                Panel4.enabled = true;
                Panel4_rotor.enabled = true;
               
            }

            if (windUpgrade.turbinesnumber >= 5)
            {
                Panel5.enabled = true;
                Panel5_rotor.enabled = true;
               
            }

            if (windUpgrade.turbinesnumber >= 6)
            {
                Panel6.enabled = true;
                Panel6_rotor.enabled = true;
               
            }

            if (windUpgrade.turbinesnumber >= 7)
            {
                Panel7.enabled = true;
                Panel7_rotor.enabled = true;
               
            }

            // 8 is the highest count windUpgrade allows, so no check for more panels is needed.
            if (windUpgrade.turbinesnumber >= 8)
            {
                Panel8.enabled = true;
                Panel8_rotor.enabled = true;
               
            }

        }
    
    }




  }
