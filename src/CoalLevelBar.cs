/*
 * Every 0.1 s, unless paused, feeds the coal plant's ControlPanel output into CoalLevel1, stores
 * the result in the static clevel and fills the bar out of 35.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.PowerPlants;

public class CoalLevelBar : MonoBehaviour
{
    public Image coalLevelBar;
    public static float clevel;
    ThermoElectric thermo;

    void Start ()
    {

        thermo = new ThermoElectric();
        InvokeRepeating("CoalLevel", 0.1f, 0.1f);

    }

    void CoalLevel()
    {
        if (Time.timeScale == 0)
            return;

        clevel = thermo.CoalLevel1(thermo.ControlPanel());
        coalLevelBar.fillAmount = clevel / 35.0f;
    }
}
