/*
 * Runs a hold-to-fast-forward button. Pressing sets Time.timeScale to 14 and shows the on sprite;
 * releasing restores 1 and the off sprite. Both only act while the game is in PlayState, and the
 * static mouseDown shows whether the button is held.
 */
using UnityEngine;
using Assets.Code.States;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Assets.Code.Scripts
{
public class SpeedIncrease : MonoBehaviour {

    public Image Background1;

    public static bool mouseDown = false;

    public Sprite on;
    public Sprite off;
    public Button speed;



    public void OnPointerDown()
    {

        if (StateManager.activeState is PlayState)
        {
            mouseDown = true;
            Background1.sprite = on;
            // Everything driven by scaled time, including the timeSinceLevelLoad clock in
            // TimeManager2, runs 14 times faster.
            Time.timeScale = 14.0f;
           
           

        }
    }

    public void OnPointerUp()
    {
        // If the state left PlayState while the button was held, release does nothing and
        // timeScale stays at 14.
        if (StateManager.activeState is PlayState)
        {
            Time.timeScale = 1.0f;
            mouseDown = false;
            Background1.sprite = off;

        }
    }




}
}
