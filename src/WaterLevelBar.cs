/*
 * Every 0.1 s, unless paused, runs the hydro water step and stores the result in wlevel.
 * hydroBackgroundChange stops turbines when wlevel reaches zero. The bar fills out of 35.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.PowerPlants;

public class WaterLevelBar : MonoBehaviour {
    public Image waterLevelBar;
    public static float wlevel;
    HydroElectric hydro;

    void Start ()
    {

        hydro = new HydroElectric();
        InvokeRepeating("WaterLevel", 0.1f, 0.1f);

    }

    void WaterLevel()
    {
        if (Time.timeScale == 0)
            return;

        wlevel = hydro.WaterLevel1(hydro.ControlPanel());
        waterLevelBar.fillAmount = wlevel / 35.0f;
    }
}
