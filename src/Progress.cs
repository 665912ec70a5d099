/*
 * Adds a per-scene increment to the static progress every 0.1 s and shows it as the bar's fill.
 * Update clears progress whenever timeScale is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Progress : MonoBehaviour {

    public Image progressBar;
    /// <summary>
    /// Static, so the field initializer does not run again on scene load; only the pause reset in
    /// Update clears it.
    /// </summary>
    public static decimal progress = 0.0M;

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("incrementProgress", 0.1f, 0.1f);
    }

    void incrementProgress()
    {
        if (SceneManager.GetActiveScene().name == "scene1")
        {
            // Example: reaching 1.0 takes about 4808 ticks, which is about 481 s at 10 ticks per
            // second.
            progress += 0.000208M;
        }
        if (SceneManager.GetActiveScene().name == "scene2")
        {
            progress += 0.000769M;
        }
        if (SceneManager.GetActiveScene().name == "scene3")
        {
            progress += 0.000119M;
        }
        if (SceneManager.GetActiveScene().name == "scene4")
        {
            progress += 0.000435M;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Whenever time is paused, progress is cleared back to zero.
        if (Time.timeScale == 0)
        {
            progress = 0;
        }
        progressBar.fillAmount = (float)progress;
    }
}
