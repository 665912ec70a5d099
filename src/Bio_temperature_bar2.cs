using UnityEngine;
using UnityEngine.UI;

public class Bio_temperature_bar2 : MonoBehaviour {
    public Image temperatureBar2;

	// Update is called once per frame
	void Update () {
        temperatureBar2.fillAmount = biomassPowerControlPanel.biotemperature2/100f;
    }
}
