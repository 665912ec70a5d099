using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadGraph : MonoBehaviour {
	public Vector3 localPosition;

    // Use this for initialization
    float i;
    void Start () {
        InvokeRepeating("Example", 0.1f, 0.1f);
        i = 1f;


    }
	
	void Example () {
        Scene actualScene = SceneManager.GetActiveScene();
        if (actualScene.name == "scene1")
        {
            transform.localPosition = new Vector3(-123.9f - i, 69.5f, 0.0f);
            i += 0.105f;
        }
        

        Scene actualScene2 = SceneManager.GetActiveScene();
        if (actualScene2.name == "scene2")
        {
            transform.localPosition = new Vector3(-45f - i, 66f, 0.0f);
            i += 0.081f;
        }

        Scene actualScene3 = SceneManager.GetActiveScene();
        if (actualScene3.name == "scene3")
        {
            transform.localPosition = new Vector3(-48f - i, 66f, 0.0f);
            i += 0.087f;
        }

        Scene actualScene4 = SceneManager.GetActiveScene();
        if (actualScene4.name == "scene4")
        {
            transform.localPosition = new Vector3(-42f - i, 66f, 0.0f);
            i += 0.079F;
        }
    }
    void Update()
    {
        
    }
}
