using UnityEngine;
using UnityEngine.UI;

public class Bio_temperature_bar3 : MonoBehaviour {
    public Image temperatureBar3;

	// Update is called once per frame
	void Update () {
        temperatureBar3.fillAmount = biomassPowerControlPanel.biotemperature3/100f;
    }
}
