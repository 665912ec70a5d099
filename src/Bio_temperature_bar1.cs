using UnityEngine;
using UnityEngine.UI;

public class Bio_temperature_bar1 : MonoBehaviour {
    public Image temperatureBar1;

	// Update is called once per frame
	void Update () {
        temperatureBar1.fillAmount = biomassPowerControlPanel.biotemperature1/100f;
    }
}
