/*
 * Every 0.1 s, unless paused, fills the bar with the current hour's solar factor, so 0.7 fills it
 * to 70 percent. For an hour missing from the table, the fill is left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.PowerPlants;
using Assets.Code.Scripts;

public class SolarPowerFactor_Bar : MonoBehaviour {
    public Image PowerFactorBar;
    public static float pfactor;

    SolarPowerPlant solar;

    void Start ()
    {
        solar = new SolarPowerPlant();
        InvokeRepeating("PowerFactor", 0.1f, 0.1f);

    }

    void PowerFactor()
    {
        if (Time.timeScale == 0)
            return;

        if (SolarPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out pfactor))
        {
            PowerFactorBar.fillAmount = pfactor;
        }
    }
}
