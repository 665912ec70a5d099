/*
 * Mutes or unmutes all audio through AudioListener.volume and swaps the on and off icons. The
 * choice is kept in the PlayerPrefs key Muted, where 0 means unmuted and any other value means
 * muted.
 */
using UnityEngine;

namespace Assets.Code.Scripts
{
    /// <summary>
    /// Responsible for toggling sound on and off.
    /// </summary>
    public class Sound_On_Off : MonoBehaviour
    {
        public GameObject audioOnIcon;
        public GameObject audioOffIcon;

        public void Start()
        {
            // Start stores 0 and then applies it, so each level opens unmuted.
            PlayerPrefs.SetInt("Muted", 0);
            SetSoundState();
        }

        public void ToggleSound()
        {
            // Flips 0 to 1 and any other value to 0, then applies the result.
            if (PlayerPrefs.GetInt("Muted", 0) == 0)
                PlayerPrefs.SetInt("Muted", 1);
            else
                PlayerPrefs.SetInt("Muted", 0);

            SetSoundState();
        }

        private void SetSoundState()
        {
            if (PlayerPrefs.GetInt("Muted", 0) == 0)
            {
                AudioListener.volume = 1;
                audioOnIcon.SetActive(true);
                audioOffIcon.SetActive(false);
            }
            else
            {
                AudioListener.volume = 0;
                audioOnIcon.SetActive(false);
                audioOffIcon.SetActive(true);
            }
        }
    }
   
   
}
