using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Progress : MonoBehaviour {

    public Image progressBar;
    public static decimal progress = 0.0M;

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("incrementProgress", 0.1f, 0.1f);
    }

    void incrementProgress()
    {
        Scene actualScene = SceneManager.GetActiveScene();
        if (actualScene.name == "scene1")
        {
            progress += 0.000208M;
        }
        Scene actualScene2 = SceneManager.GetActiveScene();
        if (actualScene2.name == "scene2")
        {
            progress += 0.000769M;
        }
        Scene actualScene3 = SceneManager.GetActiveScene();
        if (actualScene3.name == "scene3")
        {
            progress += 0.000119M;
        }
        Scene actualScene4 = SceneManager.GetActiveScene();
        if (actualScene4.name == "scene4")
        {
            progress += 0.000435M;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0)
        {
            progress = 0;
        }
        progressBar.fillAmount = (float)progress;
    }
}
