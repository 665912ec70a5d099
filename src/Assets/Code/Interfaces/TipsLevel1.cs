/*
 * Shows and hides the level-one tip panels in scene1 during play; each panel is an image and text,
 * some with a close button, toggled together. Start hides them all, then Update checks game time
 * from TimeManager and TimeManager2, the stage from Level1_Stages and purchase flags from other
 * scripts every frame. Tips that must appear only once are guarded by the counter i and the flags
 * tipCoalIndex and tipSolarIndex, which advance when their tip is shown. A loss hides everything
 * and resets those counters, and the OnClick handlers let close buttons hide single tips.
 */
using Assets.Code.Scripts;
using Assets.Code.States;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Assets.Code.Interfaces
{
    public class TipsLevel1 : MonoBehaviour
    {
        public Image tipMoneyImage;
        public Image tipMoneyClose;
        public Text tipMoneyText;

        public Image tipCoalUnlockImage;
        public Text tipCoalUnlockText;

        public Image tipCoalImage;
        public Image tipCoalClose;
        public Text tipCoalText1;
        public Text tipCoalText2;

        public Image tipFFWDImage;
        public Image tipFFWDClose;
        public Text tipFFWDText;


        public Image tipWaterUsageImage;
        public Image tipWaterUsageClose;
        public Text tipWaterUsageText;

        public Image tipExpansion1Image;
        public Text tipExpansion1Text;

        public Image tipCoalBuyImage;
        public Text tipCoalBuyText;

        public Image tipExpansion2Image;
        public Text tipExpansion2Text;

        public Image tipSolarBuyImage;
        public Text tipSolarBuyText;

        public Image tipSolarProductionImage;
        public Image tipSolarProductionClose;
        public Text tipSolarProductionText;

        public Image tipExpansion3Image;
        public Text tipExpansion3Text;

        /// <summary>
        /// Sequence step for the one-shot tips: 0 before the money tip, 1 after it, 2 after coal
        /// unlock, 3 after expansion 1, 4 after expansion 2, 5 after expansion 3. Each show test
        /// requires the previous step, so the tips come in this order.
        /// </summary>
        private int i;
        /// <summary>
        /// 1 until the coal tip is shown, 2 while it is up, 0 once the coal-buy tip has been shown.
        /// </summary>
        public int tipCoalIndex;
        /// <summary>
        /// 1 until the solar production tip is shown, then 0 so it is not shown again.
        /// </summary>
        public int tipSolarIndex;


        /// <summary>
        /// Counters start at their initial steps and every panel starts hidden, so nothing shows
        /// until Update's conditions are met.
        /// </summary>
        void Start()
        {
            i = 0;
            tipCoalIndex = 1;
            tipSolarIndex = 1;

            tipMoneyImage.enabled = false;
            tipMoneyText.enabled = false;
            tipMoneyClose.enabled = false;

            tipCoalUnlockImage.enabled = false;
            tipCoalUnlockText.enabled = false;

            tipCoalImage.enabled = false;
            tipCoalClose.enabled = false;
            tipCoalText1.enabled = false;
            tipCoalText2.enabled = false;

            tipWaterUsageImage.enabled = false;
            tipWaterUsageClose.enabled = false;
            tipWaterUsageText.enabled = false;

            tipFFWDImage.enabled = false;
            tipFFWDClose.enabled = false;
            tipFFWDText.enabled = false;

            tipExpansion1Image.enabled = false;
            tipExpansion1Text.enabled = false;

            tipCoalBuyImage.enabled = false;
            tipCoalBuyText.enabled = false;

            tipExpansion2Image.enabled = false;
            tipExpansion2Text.enabled = false;

            tipSolarBuyImage.enabled = false;
            tipSolarBuyText.enabled = false;

            tipSolarProductionImage.enabled = false;
            tipSolarProductionClose.enabled = false;
            tipSolarProductionText.enabled = false;

            tipExpansion3Image.enabled = false;
            tipExpansion3Text.enabled = false;
            
        }

        void Update()
        {
            // All show logic is limited to scene1 in PlayState; the loss reset below applies in
            // any scene.
            if (SceneManager.GetActiveScene().name == "scene1")
            {
                if (StateManager.activeState is PlayState)
                {
                    // Shown once when gametime1 reaches 10. Because i becomes 1, later frames fall
                    // to the else branch, which hides the tip once gametime1 reaches 16.
                    if (TimeManager2.gametime1 >= 10 && i == 0)
                    {
                        tipMoneyImage.enabled = true;
                        tipMoneyText.enabled = true;
                        tipMoneyClose.enabled = true;
                        i = 1;
                    }
                    else if (TimeManager2.gametime1 >= 16)
                    {
                        tipMoneyImage.enabled = false;
                        tipMoneyText.enabled = false;
                        tipMoneyClose.enabled = false;
                    }

                    // The coal unlock hint follows the money tip at gametime1 11 and, through the
                    // else branch, is hidden once coalUnlocked becomes 1.
                    if (TimeManager2.gametime1 >= 11 && i == 1)
                    {
                        tipCoalUnlockImage.enabled = true;
                        tipCoalUnlockText.enabled = true;
                        i = 2;
                    }
                    else if (coalthermoelectricUnlock.coalUnlocked == 1)
                    {
                        tipCoalUnlockImage.enabled = false;
                        tipCoalUnlockText.enabled = false;
                    }
                    // The coal tip opens as soon as coal is unlocked and moves tipCoalIndex to 2;
                    // it closes itself in stage 1 when TimeManager.gametime is exactly 4, unless a
                    // close button got there first.
                    if (coalthermoelectricUnlock.coalUnlocked == 1 && tipCoalIndex == 1)
                    {
                        tipCoalImage.enabled = true;
                        tipCoalText1.enabled = true;
                        tipCoalClose.enabled = true;
                        tipCoalText2.enabled = true;
                        tipCoalIndex = 2;
                    }
                    else if (tipCoalIndex == 2 && Scripts.Level1_Stages.stage == 1 && Scripts.TimeManager.gametime == 4)
                    {
                        tipCoalImage.enabled = false;
                        tipCoalText1.enabled = false;
                        tipCoalClose.enabled = false;
                        tipCoalText2.enabled = false;
                    }
                    // Exact equality, so this fires only on frames where gametimeDecimal is
                    // exactly 15.5. There is no hide branch; the tip stays until OnClick3 or a
                    // loss.
                    if (Scripts.Level1_Stages.stage == 0 && Scripts.TimeManager.gametimeDecimal == 15.5m)
                    {
                        tipWaterUsageImage.enabled = true;
                        tipWaterUsageClose.enabled = true;
                        tipWaterUsageText.enabled = true;
                    }
                    // Same pattern at exactly 13.0 for the fast-forward tip, closed by OnClick5 or
                    // a loss.
                    if (Scripts.Level1_Stages.stage == 0 && Scripts.TimeManager.gametimeDecimal == 13.0m)
                    {
                        tipFFWDImage.enabled = true;
                        tipFFWDClose.enabled = true;
                        tipFFWDText.enabled = true;
                    }
                    // Expansion 1 shows in stage 1 from decimal time 17.5 once step 2 is reached.
                    // After i becomes 3, the else branch hides it from gametime1 19.
                    if (Scripts.Level1_Stages.stage == 1 && i ==2 && Scripts.TimeManager.gametimeDecimal >= 17.5m)
                    {
                        tipExpansion1Image.enabled = true;
                        tipExpansion1Text.enabled = true;
                        i = 3;
                    }
                    else if (TimeManager2.gametime1 >= 19)
                    {
                        tipExpansion1Image.enabled = false;
                        tipExpansion1Text.enabled = false;
                    }
                    // tipCoalIndex 2 limits the coal-buy tip to one showing after the coal tip,
                    // and setting it to 0 stops repeats. The tip hides when BuyCoal.tipCoalReady
                    // becomes 2.
                    if (BuyCoal.tipCoalReady == 1 && tipCoalIndex == 2)
                    {
                        tipCoalBuyImage.enabled = true;
                        tipCoalBuyText.enabled = true;
                        tipCoalIndex = 0;

                    }
                    else if (BuyCoal.tipCoalReady == 2)
                    {
                        tipCoalBuyImage.enabled = false;
                        tipCoalBuyText.enabled = false;
                    }
                    // Expansion 2 shows on entering stage 2 at step 3; after i becomes 4 it is
                    // hidden whenever gametime1 is 10 or more.
                    if (Scripts.Level1_Stages.stage == 2 && i == 3)
                    {
                        tipExpansion2Image.enabled = true;
                        tipExpansion2Text.enabled = true;
                        i = 4;
                    }
                    else if (TimeManager2.gametime1 >= 10)
                    {
                        tipExpansion2Image.enabled = false;
                        tipExpansion2Text.enabled = false;
                    }
                    // Not guarded by a counter: the solar-buy tip is re-enabled every frame while
                    // stage 1 has TimeManager.gametime at 4. Otherwise it hides once at least one
                    // solar panel is owned.
                    if (Scripts.Level1_Stages.stage == 1 && Scripts.TimeManager.gametime == 4)
                    {
                        tipSolarBuyImage.enabled = true;
                        tipSolarBuyText.enabled = true;
                    }
                    else if (PowerPlants.solarUpgrade.panelsnumber >= 1)
                    {
                        tipSolarBuyImage.enabled = false;
                        tipSolarBuyText.enabled = false;
                    }
                    // Needs a panel bought and decimal time of at least 15; tipSolarIndex 0 then
                    // keeps it from reopening after OnClick4 closes it.
                    if (PowerPlants.solarUpgrade.panelsnumber >= 1 && tipSolarIndex == 1 && Scripts.TimeManager.gametimeDecimal >= 15)
                    {
                        tipSolarProductionImage.enabled = true;
                        tipSolarProductionClose.enabled = true;
                        tipSolarProductionText.enabled = true;
                        tipSolarIndex = 0;
                    }
                    // Expansion 3 shows in stage 3 from decimal time 17.4 once step 4 is reached;
                    // after i becomes 5 it hides from gametime1 19.
                    if (Scripts.Level1_Stages.stage == 3 && i == 4 && Scripts.TimeManager.gametimeDecimal >= 17.4m)
                    {
                        tipExpansion3Image.enabled = true;
                        tipExpansion3Text.enabled = true;
                        i = 5;
                    }
                    else if (TimeManager2.gametime1 >= 19)
                    {
                        tipExpansion3Image.enabled = false;
                        tipExpansion3Text.enabled = false;
                    }
                }

            }

            // A loss hides every panel and returns i, tipCoalIndex and tipSolarIndex to their
            // Start values, so the whole tip sequence can play again on the next attempt.
            if (StateManager.activeState is LostState)
            {
                tipMoneyImage.enabled = false;
                tipMoneyText.enabled = false;
                tipMoneyClose.enabled = false;

                tipCoalUnlockImage.enabled = false;
                tipCoalUnlockText.enabled = false;

                tipCoalImage.enabled = false;
                tipCoalText1.enabled = false;
                tipCoalClose.enabled = false;
                tipCoalText2.enabled = false;

                tipWaterUsageImage.enabled = false;
                tipWaterUsageClose.enabled = false;
                tipWaterUsageText.enabled = false;

                tipExpansion1Image.enabled = false;
                tipExpansion1Text.enabled = false;

                tipCoalBuyImage.enabled = false;
                tipCoalBuyText.enabled = false;

                tipExpansion2Image.enabled = false;
                tipExpansion2Text.enabled = false;

                tipSolarBuyImage.enabled = false;
                tipSolarBuyText.enabled = false;

                tipSolarProductionImage.enabled = false;
                tipSolarProductionClose.enabled = false;
                tipSolarProductionText.enabled = false;

                tipExpansion3Image.enabled = false;
                tipExpansion3Text.enabled = false;

                tipFFWDImage.enabled = false;
                tipFFWDClose.enabled = false;
                tipFFWDText.enabled = false;

                i = 0;
                tipCoalIndex = 1;
                tipSolarIndex = 1;
            }
        }
        /// <summary>
        /// Close-button handlers only hide their panel and leave the counters as they are, so a tip
        /// whose show test depends on those counters does not come back.
        /// </summary>
        public void OnClick1()
        {
            tipMoneyImage.enabled = false;
            tipMoneyText.enabled = false;
            tipMoneyClose.enabled = false;
        }
        public void OnClick2()
        {
            tipCoalImage.enabled = false;
            tipCoalText1.enabled = false;
            tipCoalClose.enabled = false;
            tipCoalText2.enabled = false;
        }
        public void OnClick3()
        {
            tipWaterUsageImage.enabled = false;
            tipWaterUsageClose.enabled = false;
            tipWaterUsageText.enabled = false;
        }
        public void OnClick4()
        {
            tipSolarProductionImage.enabled = false;
            tipSolarProductionClose.enabled = false;
            tipSolarProductionText.enabled = false;
        }
        public void OnClick5()
        {
            tipFFWDImage.enabled = false;
            tipFFWDClose.enabled = false;
            tipFFWDText.enabled = false;
        }
    }
}
