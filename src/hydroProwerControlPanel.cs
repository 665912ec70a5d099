/*
 * Passes each turbine's on/off state straight to HydroElectric's shared flags. Its ControlPanel
 * turns these into an output of 15 for turbine one and 3 each for the others.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.PowerPlants;

public class hydroProwerControlPanel : MonoBehaviour
{
    public bool t1;
    public bool t2;
    public bool t3;

    public hydroProwerControlPanel()
    {
        t1 = true;
        t3 = false;
        t2 = false;
    }

    public void turbine1State(bool t1)
    {
        HydroElectric.t1Bool = t1;
    }

    public void turbine2State(bool t2)
    {
        HydroElectric.t2Bool = t2;
    }

    public void turbine3State(bool t3)
    {
        HydroElectric.t3Bool = t3;
    }
}
