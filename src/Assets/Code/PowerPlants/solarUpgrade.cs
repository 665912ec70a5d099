/*
 * Sells solar panels. Each click during play costs 600, adds 3 to the installed solar power and
 * counts one panel, up to eight, so at most 24 power can be bought. In scene1 the button stays off
 * until the level's stage and clock allow it, then follows affordability. A lost game disables the
 * button and, in scene1, clears the panel count.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.Code.States;
using Assets.Code.Scripts;

namespace Assets.Code.PowerPlants
{
    public class solarUpgrade : MonoBehaviour
    {
        public static bool mouseDown;

        public Button upgrade;

        public AudioSource building;
        int upgradecost;
        int upgradepower;
        public static int panelsnumber;

        void Start ()
        {
            upgradecost = 600;
            upgradepower = 3;
            panelsnumber = 0;

            if(SceneManager.GetActiveScene().name == "scene1")
            {
                upgrade.interactable = false;
            }
        }

        void Update()
        {
            if (panelsnumber == 8) { upgrade.interactable = false; }
            if (SceneManager.GetActiveScene().name == "scene1")
            {
                // Example: in stage 1 the button unlocks from game time 4; in any later stage it
                // unlocks at once.
                if ((Level1_Stages.stage == 1 && TimeManager.gametime >= 4) || (Level1_Stages.stage > 1))
                {
                    if (Money.money >= upgradecost && panelsnumber < 8)
                        upgrade.interactable = true;
                    else
                        upgrade.interactable = false;
                }

            }
            if (StateManager.activeState as LostState != null)
            {
                if (SceneManager.GetActiveScene().name == "scene1")
                {
                    panelsnumber = 0;
                }
            }

            // This check comes after the scene1 block so that a lost game overrides any enable
            // made earlier in the same frame.
            if (StateManager.activeState as LostState != null)
            {
                upgrade.interactable = false;
            }
        }

        public void OnClick()
        {
          if (Money.money >= upgradecost && StateManager.activeState as PlayState != null && panelsnumber < 8)
          {
              building.Play();
              installedSolarPower.solarInstalledPower = installedSolarPower.solarInstalledPower + upgradepower;
              Money.money = Money.money - upgradecost;
              panelsnumber++;
            }
        }
    }
}
