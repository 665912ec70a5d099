/*
 * Simulates the three coal turbine temperatures and decides which turbines count as producing.
 * Once a second, each temperature rises by 5 while its toggle is on or falls by 2 while it is off,
 * clamped to 0..100. Update then sets ThermoElectric's static flags only for turbines whose stored
 * state is on and whose temperature is exactly 100. The turbineNState methods store the requested
 * states, and Update copies them into t1..t3 every frame.
 */
using Assets.Code.Scripts;
using Assets.Code.States;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Assets.Code.PowerPlants;

public class thermoPowerControlPanel : MonoBehaviour

{

    public Toggle toggleBool1;
    public Toggle toggleBool2;
    public Toggle toggleBool3;
    public bool t1;
    public bool t2;
    public bool t3;

    public static int temperature1;
    public static int temperature2;
    public static int temperature3;

    /// <summary>
    /// Requested turbine states, written by turbine1State..turbine3State. Every frame, t1..t3 are
    /// overwritten from these.
    /// </summary>
    bool fix1;
    bool fix2;
    bool fix3;

    ThermoElectric thermo;

    //Constructor
    public thermoPowerControlPanel()
    {
        thermo = new ThermoElectric();
    }

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("ChangeTemperatureEverySecond1", 1f, 1f);
        InvokeRepeating("ChangeTemperatureEverySecond2", 1f, 1f);
        InvokeRepeating("ChangeTemperatureEverySecond3", 1f, 1f);
        toggleBool3.isOn = false;

        if (SceneManager.GetActiveScene().name == "scene1")

        {
            temperature1 = 0;
            t1 = false;
            fix1 = false;

            temperature2 = 0;
            t2 = false;
            fix2 = false;

            temperature3 = 0;
            t3 = false;
            fix3 = false;

            toggleBool1.isOn = false;

            toggleBool2.isOn = false;
        }


        // scene3 starts with turbine 1 already at 100 degrees and marked on, so it produces from
        // the first frame.
        if (SceneManager.GetActiveScene().name == "scene3")
        {

            temperature2 = 0;
            t2 = false;
            fix2 = false;

            temperature1 = 100;

            temperature3 = 0;
            t1 = true;
            t3 = false;
            fix1 = true;


        }

    }
    private void ChangeTemperatureEverySecond1()
    {
        if (toggleBool1.isOn)
        {
            // Example: starting from 0, a turbine left on for 20 seconds reaches 100. Switched off
            // at 100, it cools back to 0 in 50 seconds.
            temperature1 += 5;
        }
        else
        {
            temperature1 -= 2;
        }

        temperature1 = Mathf.Clamp(temperature1, 0, 100);
    }

    private void ChangeTemperatureEverySecond2()
    {


        if (toggleBool2.isOn)
        {
            temperature2 += 5;
        }
        else
        {
            temperature2 -= 2;
        }

        temperature2 = Mathf.Clamp(temperature2, 0, 100);



    }
    private void ChangeTemperatureEverySecond3()
    {


        if (toggleBool3.isOn)
        {
            temperature3 += 5;

        }
        else
        {
            temperature3 -= 2;
        }

        temperature3 = Mathf.Clamp(temperature3, 0, 100);



    }

    /// <summary>
    /// Called every frame, but only during BeginState. It runs on top of the once-a-second step, so
    /// turbine 3 heats and cools at frame rate in the tutorial.
    /// </summary>
    private void ChangeTemperatureEveryFrame3()
    {


        if (toggleBool3.isOn)
        {
            temperature3 += 1;

        }
        else
        {
            temperature3 -= 1;
        }

        temperature3 = Mathf.Clamp(temperature3, 0, 100);



    }



    // Update is called once per frame
    public void Update()
    {
        t1 = fix1;
        t2 = fix2;
        t3 = fix3;

        if (StateManager.activeState is BeginState)
        {
            ChangeTemperatureEveryFrame3();
        }



        // A turbine still warming up below 100 adds nothing to ThermoElectric.ControlPanel, even
        // though its toggle is on.
        if (t1 == true && temperature1 == 100)
        {
            ThermoElectric.t1Bool = t1;
        }
        else
        {
            ThermoElectric.t1Bool = false;

        }

        if (t2 == true && temperature2 == 100)
        {
            ThermoElectric.t2Bool = t2;
        }
        else
        {
            ThermoElectric.t2Bool = false;

        }


        if (t3 == true && temperature3 == 100)
        {
            ThermoElectric.t3Bool = t3;
        }
        else
        {
            ThermoElectric.t3Bool = false;

        }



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
