/*
 * Fills the bar with turbine 3's temperature, mapping 0..100 to 0..1.
 */
using UnityEngine;
using UnityEngine.UI;


public class TemperatureBar3: MonoBehaviour {


    public Image temperatureBar3;


    void Update()
    {

        temperatureBar3.fillAmount = (float)thermoPowerControlPanel.temperature3 / 100;
    }


}
