/*
 * Hides the coal plant's control panel images until the plant is unlocked in scene1, then shows
 * them all once.
 */
using Assets.Code.Scripts;
using Assets.Code.States;
using UnityEngine.UI;
using Assets.Code.PowerPlants;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.PowerPlants
{
    public class thermoControlpanelManager : MonoBehaviour
    {
        public Image thermoContropanel;
        public Image thermoToggle1;
        public Image thermoToggle2;
        public Image thermoToggle3;
        public Image coalLevel;
        public Image temperatureTurbine1;
        public Image temperatureTurbine2;
        public Image temperatureTurbine3;
        /// <summary>
        /// Becomes 2 once the panel is shown, so Update does not re-enable the images every frame.
        /// </summary>
        public int k = 1 ;

        /// <summary>
        /// Every panel image starts disabled, whatever the scene.
        /// </summary>
        void Start()
        {
            thermoContropanel.enabled = false;
            thermoToggle1.enabled = false;
            thermoToggle2.enabled = false;
            thermoToggle3.enabled = false;
            coalLevel.enabled = false;
            temperatureTurbine1.enabled = false;
            temperatureTurbine2.enabled = false;
            temperatureTurbine3.enabled = false;
        }

        void Update()
        {
            // Only scene1 checks the unlock; in other scenes the images stay hidden from Start
            // onward. Unlocked means coalthermoelectricUnlock.coalUnlocked equals 1.
            if ((SceneManager.GetActiveScene().name == "scene1") && (coalthermoelectricUnlock.coalUnlocked == 1) && (k == 1))

            {
                thermoContropanel.enabled = true;
                thermoToggle1.enabled = true;
                thermoToggle2.enabled = true;
                thermoToggle3.enabled = true;
                coalLevel.enabled = true;
                temperatureTurbine1.enabled = true;
                temperatureTurbine2.enabled = true;
                temperatureTurbine3.enabled = true;
                k = 2;
            }



        }
    }
}
