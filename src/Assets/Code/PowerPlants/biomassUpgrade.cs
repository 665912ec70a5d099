/*
 * Sells biomass turbines. Each click during play costs 2000 and adds one to the static
 * turbinesnumber, up to three; biomassBackgroundChange uses that count to show the bought units.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.Code.States;

namespace Assets.Code.PowerPlants
{
    public class biomassUpgrade : MonoBehaviour
    {
        public Image Background1;

        public static bool mouseDown;

        public Button upgrade;

        public AudioSource building;
        int upgradecost;
        public static int turbinesnumber;

        void Start()
        {
            upgradecost = 2000;
            // Every scene starts with no turbines; the scene checks below assign the same value.
            turbinesnumber = 0;
            if (SceneManager.GetActiveScene().name == "scene3")
            {
                turbinesnumber =  0;
            }
            if (SceneManager.GetActiveScene().name == "scene4")
            {
                turbinesnumber =  0;
            }
        }

        void Update()
        {
            // The button is disabled here only at the maximum of three; OnClick separately refuses
            // purchases the player cannot afford.
            if (turbinesnumber == 3)
            {
                upgrade.interactable = false;
            }
        }
        public void OnClick()
        {
            if (Money.money >= upgradecost && turbinesnumber < 3 && StateManager.activeState as PlayState != null)
            {
                building.Play();
                turbinesnumber++;
                Money.money = Money.money - upgradecost;
            }
        }
    }
}
