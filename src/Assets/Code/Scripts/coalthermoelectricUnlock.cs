/*
 * Sells the coal plant unlock for 3000. The button follows affordability each frame. A click
 * deducts the cost, hides the lock image and sets the static coalUnlocked to 1, which BuyCoal
 * checks in scene1. Losing the game resets the flag to 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Assets.Code.States;

namespace Assets.Code.Scripts
{
    public class coalthermoelectricUnlock : MonoBehaviour
    {
        public Button unlockCoal;
        public Image unlockCoalImage;
        int unlockcost;
        public AudioSource purchase;
        public static int coalUnlocked;
        void Start()
        {
            unlockcost = 3000;
        }

        void Update()
        {
            if (Money.money >= unlockcost)
                unlockCoal.interactable = true;
            else
                unlockCoal.interactable = false;

            if(StateManager.activeState as LostState != null)
            {
                coalUnlocked = 0;
            }
        }

        public void OnClick()
        {
            if (Money.money >= unlockcost)
            {
                purchase.Play();
                unlockCoalImage.enabled = false;
                Money.money = Money.money - unlockcost;
                coalUnlocked = 1;
            }
        }
    }
}
