/*
 * Acts as a mute toggle. Each sound() call flips the static sound_state, sets the global
 * AudioListener.volume to 0 or 1, and swaps which of the on and off images is enabled.
 */
using Assets.Code.Scripts;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Code.Scripts
{
    public class sound_control : MonoBehaviour
    {

        public Button icon;
        public static bool sound_state;
        // Use this for initialization

        public Image on;
        public Image off;

        void Start()
        {

            // Assumes sound is on at start; the images are not touched here, so their initial look
            // comes from the scene setup.
            sound_state = true;

        }

        public void sound()
        {
            if (sound_state == true)
            {
                // AudioListener.volume is global, so every audio source is silenced.
                AudioListener.volume = 0;

                on.enabled = false;
                off.enabled = true;



                sound_state = false;

            }
            else
            {
                AudioListener.volume = 1;

                on.enabled = true;
                off.enabled = false;

                sound_state = true;
            }

        }

    }
}
