/*
 * Each frame shows temperature2 as a fraction of 100 on the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class TemperatureBar2 : MonoBehaviour
{
    public Image temperatureBar2;

    private void Update()

    {
        temperatureBar2.fillAmount = thermoPowerControlPanel.temperature2 / 100f;
    }
}
