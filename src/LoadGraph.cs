/*
 * Scrolls the graph left by calling MoveGraph every 0.1 s. Each call sets localPosition to a
 * per-scene base x minus a growing offset i, which then grows by a per-scene step. Update does
 * nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadGraph : MonoBehaviour {
	public Vector3 localPosition;

    // Use this for initialization
    float i;
    void Start () {
        // The first call comes 0.1 s later, after the next line has already set i to 1.
        InvokeRepeating("MoveGraph", 0.1f, 0.1f);
        i = 1f;


    }
	
	void MoveGraph () {
        if (SceneManager.GetActiveScene().name == "scene1")
        {
            // Example: the first call puts x at -124.9, and each later call moves it 0.105 further
            // left.
            transform.localPosition = new Vector3(-123.9f - i, 69.5f, 0.0f);
            i += 0.105f;
        }
        

        if (SceneManager.GetActiveScene().name == "scene2")
        {
            transform.localPosition = new Vector3(-45f - i, 66f, 0.0f);
            i += 0.081f;
        }

        if (SceneManager.GetActiveScene().name == "scene3")
        {
            transform.localPosition = new Vector3(-48f - i, 66f, 0.0f);
            i += 0.087f;
        }

        if (SceneManager.GetActiveScene().name == "scene4")
        {
            transform.localPosition = new Vector3(-42f - i, 66f, 0.0f);
            i += 0.079F;
        }
    }
    void Update()
    {
        
    }
}
