/*
 * Keeps the hydro turbine toggles and their background sprites in step. Start switches off turbine
 * three, and turbine two in scene1 to scene4. On the first play frame, Update forces turbine one
 * on and the others off. Later it shuts every turbine when the water runs out.
 * hydroChangeBackground sets each background to on or off from its toggle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Assets.Code.States;

namespace Assets.Code.PowerPlants
{
    public class hydroBackgroundChange : MonoBehaviour
    {
        public Image Background1;
        public Image Background2;
        public Image Background3;

        public Sprite on;
        public Sprite off;
        public Toggle turbine1;
        public Toggle turbine2;
        public Toggle turbine3;

        public int i;

        void Start()
        {
            // i is a one-shot latch: it is 1 until the first frame in the play state, then 2.
            i = 1;
            if (SceneManager.GetActiveScene().name == "scene1")
            {
                turbine2.isOn = false;
            }
            turbine3.isOn = false;
            if (SceneManager.GetActiveScene().name == "scene2")
            {
                turbine2.isOn = false;
            }
            turbine3.isOn = false;
            if (SceneManager.GetActiveScene().name == "scene3")
            {
                turbine2.isOn = false;
            }
            turbine3.isOn = false;
            if (SceneManager.GetActiveScene().name == "scene4")
            {
                turbine2.isOn = false;
            }
            turbine3.isOn = false;
        }

        void Update()
        {
            // Since i becomes 2 at once, this reset happens only on the first play frame, not
            // after the player changes toggles.
            if (StateManager.activeState as PlayState != null && i == 1)
            {
                i = 2;
                turbine1.isOn = true;
                Background1.sprite = on;
                turbine2.isOn = false;
                Background2.sprite = off;
                turbine3.isOn = false;
                Background3.sprite = off;
            }

            // The 0.2 s wait lets the water level bar run its first update, due at 0.1 s, before a
            // level at or below zero is acted on.
            if (Time.timeSinceLevelLoad > 0.2 && WaterLevelBar.wlevel <= 0.0f)
            {
                turbine1.isOn = false;
                turbine2.isOn = false;
                turbine3.isOn = false;
            }
        }

        public void hydroChangeBackground()
        {
            if (turbine1.isOn) { Background1.sprite = on; }
            else { Background1.sprite = off; }

            if (turbine2.isOn) { Background2.sprite = on; }
            else { Background2.sprite = off; }

            if (turbine3.isOn) { Background3.sprite = on; }
            else { Background3.sprite = off; }
        }
    }
}
