/*
 * Fills a UI bar with the load fraction loadDiagram / 65 in scene1 and scene3. In other scenes the
 * bar keeps its last fraction, which starts at 0.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;
using UnityEngine.SceneManagement;


public class LoadEnergyBar : MonoBehaviour
{

    public Image energyLoadBar;
    float loadpercentage;
    float rawenergyLoad;

    private void Update()
    {
        if (SceneManager.GetActiveScene().name == "scene1")
        {

            // Example: a loadDiagram of 32.5 gives 0.5, a half-full bar; Unity clamps fillAmount
            // to the 0–1 range.
            loadpercentage = LoadDiagramManager.loadDiagram / 65f;
        }
        else
        {
            if (SceneManager.GetActiveScene().name == "scene3")
            {

                loadpercentage = LoadDiagramManager.loadDiagram / 65f;
            }
        }
        energyLoadBar.fillAmount = loadpercentage;
    }

}
