/*
 * Models the coal plant's output and fuel use. ControlPanel adds up fixed outputs for three
 * turbines from the static t1Bool..t3Bool flags, which thermoPowerControlPanel.Update sets each
 * frame. CoalLevel1 turns that output plus startup fuel into a draw on the static quota and
 * returns what remains. The flags and the quota are static, so every instance reads and lowers the
 * same coal stock.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.Code.PowerPlants;

namespace Assets.Code.PowerPlants

{
    public class ThermoElectric
    {


        /// <summary>
        /// Remaining coal stock, shared by all instances. CoalLevel1 lowers it on every call, and
        /// nothing in this class adds to it.
        /// </summary>
        public static decimal quota = 35.0M;
        public static bool t1Bool = false;
        public static bool t2Bool = false;
        public static bool t3Bool = false;

        public float thermoprod;



        public decimal startup_fuel;
        public decimal startup_fuel1;
        public decimal startup_fuel2;
        public decimal startup_fuel3;

        private void Start()
        {
            thermoprod = 0f;

            if (SceneManager.GetActiveScene().name == "scene3")
            {
                t1Bool = true;
                t3Bool = false;
                t2Bool = false;


            }
            if (SceneManager.GetActiveScene().name == "scene1")
            {
                t1Bool = false;
                t2Bool = false;
                t3Bool = false;
                

            }

        }



        public float ControlPanel()
        {


            // Turbine 1 gives 10 and turbines 2 and 3 give 5 each, so all three running yields 20
            // and none running yields 0.
            float stateprod1 = t1Bool ? 10.0f : 0.0f;
            float stateprod2 = t2Bool ? 5.0f : 0.0f;
            float stateprod3 = t3Bool ? 5.0f : 0.0f;




            thermoprod = stateprod1 + stateprod2 + stateprod3;


            return thermoprod; 
        }

        public float CoalLevel1(float thermoprod)

        {

            decimal cp = 0.0019M;


            //startup fuel
            if (thermoBackgroundChange.turbine1_startup == 1 && thermoPowerControlPanel.temperature1 < 100)
            {
                startup_fuel1 = 0.04M;
            }
            else
            {
                startup_fuel1 = 0.0M;


            }



            if (thermoBackgroundChange.turbine2_startup == 1 && thermoPowerControlPanel.temperature2 < 100)
            {
                startup_fuel2 = 0.02M;
            }
            else
            {
                startup_fuel2 = 0.0M;


            }

            if (thermoBackgroundChange.turbine3_startup == 1 && thermoPowerControlPanel.temperature3 < 100)
            {
                startup_fuel3 = 0.02M;
            }
            else
            {
                startup_fuel3 = 0.0M;


            }

            startup_fuel = startup_fuel1 + startup_fuel2 + startup_fuel3;
            


            // Example: output 20 rounds to 20.0 and costs 20 × 0.0019 = 0.038. Adding 0.04 while
            // turbine 1 warms up gives 0.078, so a quota of 35 falls to 34.922.
            decimal produccion = Math.Round((decimal)thermoprod, 1);
            decimal gasto = produccion * cp;
            gasto = gasto + startup_fuel;


                    quota = quota - gasto;

            float coal = (float)quota;





            return coal; 
        }





    }

}
