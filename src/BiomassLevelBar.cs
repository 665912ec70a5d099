/*
 * Every 0.1 s, unless paused, runs the biomass fuel step with the current turbine output and shows
 * the level out of 35.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.PowerPlants;

public class BiomassLevelBar : MonoBehaviour {
    public Image bioLevelBar;
    public static float blevel;
    BiomassThermoelectric bio;

    void Start ()
    {

        bio = new BiomassThermoelectric();
        InvokeRepeating("BiomassLevel", 0.1f, 0.1f);

    }

    void BiomassLevel()
    {
        if (Time.timeScale == 0)
            return;

        // The level arrives as a whole number, so the bar moves in steps of 1/35.
        blevel = bio.BiomassLevel1(bio.ControlPanel());
        bioLevelBar.fillAmount = blevel / 35.0f;
    }
}
