/*
 * Each frame shows temperature1 as a fraction of 100 on the bar.
 */
using Assets.Code.Scripts;
using UnityEngine;
using UnityEngine.UI;

public class TemperatureBar1 : MonoBehaviour
{
    public Image temperatureBar1;

    private void Update()

    {
        temperatureBar1.fillAmount = thermoPowerControlPanel.temperature1 / 100f;
    }
}
