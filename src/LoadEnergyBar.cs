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
        Scene actualScene = SceneManager.GetActiveScene();
        if (actualScene.name == "scene1")
        {

            loadpercentage = LoadDiagramManager.loadDiagram / 65f;
        }
        else
        {
            Scene actualScene2 = SceneManager.GetActiveScene();
            if (actualScene2.name == "scene3")
            {

                loadpercentage = LoadDiagramManager.loadDiagram / 65f;
            }
        }
        energyLoadBar.fillAmount = loadpercentage;
    }

}
