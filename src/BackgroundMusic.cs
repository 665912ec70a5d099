/*
 * Switches music tracks by polling StateManager.activeState and GridState.i each frame. k, i and j
 * act as one-shot flags so each change fires once: k covers the begin and play tracks, i the first
 * of win or loss, and j stops the play track while GridState.i is 1.
 */
using Assets.Code.States;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BackgroundMusic : MonoBehaviour
{


    public AudioSource music1;
    public AudioSource music2;
    public AudioSource music3;
    public AudioSource music4;
    int k;
    int j;
    int i;

    // Use this for initialization
    void Start()
    {
        k = 1;
        j = 1;
        i = 1;



    }

    // Update is called once per frame
    void Update()
    {
        // & on two bools evaluates both sides but gives the same result as &&.
        if (StateManager.activeState is BeginState & k == 1)
        {

            music1.Play();
            k = 2;
        }
        if (StateManager.activeState is PlayState & k == 2)
        {
            music1.Stop();
            music2.Play();
            k = 3;
        }
        // The win and loss branches share i, so only whichever end state comes first changes the
        // music.
        if (StateManager.activeState is WonLevel1 & i == 1)
        {
            music1.Stop();
            music2.Stop();
            music3.Play();
            i = 2;

        }
        if (StateManager.activeState is LostState & i == 1)
        {
            music1.Stop();
            music2.Stop();
            music4.Play();
            i = 2;

        }
        if (GridState.i == 1 & j == 1)
        {
            music2.Stop();
            j = 2;
        }
        if (GridState.i == 0 & j == 2)
        {
            // Restarts the play track after 1.5 s; j resets at once, so the track can be stopped
            // again on the next GridState.i == 1.
            Invoke("playmusic2", 1.5f);
            j = 1;
        }

    }



    void playmusic2()
    {
        music2.Play();
    }

}
