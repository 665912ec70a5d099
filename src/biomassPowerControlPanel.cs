/*
 * Simulates warm-up for three biomass turbines and decides which of them produce. Once per second,
 * each temperature rises by 5 while its toggle is on and falls by 2 while it is off, clamped to
 * 0–100. Update lets a turbine produce only when the state stored by its turbineNState is true and
 * its temperature is exactly 100. It writes the result to BiomassThermoelectric's shared flags.
 * biomassBackgroundChange and BiomassThermoelectric both read the static temperatures.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.PowerPlants;

    public class biomassPowerControlPanel : MonoBehaviour {

        BiomassThermoelectric bio;
        public Toggle toggleBool1;
        public Toggle toggleBool2;
        public Toggle toggleBool3;
        public bool t1;
        public bool t2;
        public bool t3;
        bool fix1;
        bool fix2;
        bool fix3;
        public static int biotemperature1;
        public static int biotemperature2;
        public static int biotemperature3;


        public biomassPowerControlPanel ()
        {
            // Creating this instance also resets the shared turbine flags to off.
            bio = new BiomassThermoelectric();
            biotemperature1 = 0;
            biotemperature2 = 0;
            biotemperature3 = 0;
            t1 = false;
            t2 = false;
            t3 = false;
    }

        void Start ()
        {
            // Warming from 0 to 100 takes 20 seconds; cooling from 100 to 0 takes 50.
            InvokeRepeating("ChangeTemperatureEverySecond1", 1f, 1f);
            InvokeRepeating("ChangeTemperatureEverySecond2", 1f, 1f);
            InvokeRepeating("ChangeTemperatureEverySecond3", 1f, 1f);
            toggleBool1.isOn = false;
            toggleBool2.isOn = false;
            toggleBool3.isOn = false;
        }

        void ChangeTemperatureEverySecond1()
        {
            if (toggleBool1.isOn)
            {
                biotemperature1 += 5;
            }
            else
            {
            biotemperature1 -= 2;
            }

        // The clamp makes exactly 100 reachable from any value, as Update requires: 98 + 5 = 103
        // becomes 100.
        biotemperature1 = Mathf.Clamp(biotemperature1, 0, 100);
        }
        void ChangeTemperatureEverySecond2()
        {
            if (toggleBool2.isOn)
            {
                biotemperature2 += 5;
            }
            else
            {
            biotemperature2 -= 2;
            }

        biotemperature2 = Mathf.Clamp(biotemperature2, 0, 100);
    }
        void ChangeTemperatureEverySecond3()
        {
            if (toggleBool3.isOn)
            {
                biotemperature3 += 5;
            }
            else
            {
            biotemperature3 -= 2;
            }

        biotemperature3 = Mathf.Clamp(biotemperature3, 0, 100);
    }

    public void Update()
    {
        // Production follows the state stored by turbineNState, while heating follows the toggles
        // themselves.
        t1 = fix1;
        t2 = fix2;
        t3 = fix3;

        if (t1 == true && biotemperature1 == 100)
        {
            BiomassThermoelectric.t1Bool = t1;
        }
        else { BiomassThermoelectric.t1Bool = false; }

        if (t2 == true && biotemperature2 == 100)
        {
            BiomassThermoelectric.t2Bool = t2;
        }
        else { BiomassThermoelectric.t2Bool = false; }

        if (t3 == true && biotemperature3 == 100)
        {
            BiomassThermoelectric.t3Bool = t3;
        }
        else { BiomassThermoelectric.t3Bool = false; }

    }

    public void turbine1State(bool t1)
    {
        fix1 = t1;
    }

    public void turbine2State(bool t2)
    {
        fix2 = t2;
    }

    public void turbine3State(bool t3)
    {
        fix3 = t3;
    }
}
