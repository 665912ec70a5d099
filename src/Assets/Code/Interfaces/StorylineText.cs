/*
 * Drives the tutorial and hint texts on screen from shared game state. Each frame Update computes
 * gap, the produced energy minus the load-diagram value, and OnGUI reads gap together with the
 * scene name, StateManager.activeState, TextManager.t and TimeManager2.gametime1 to pick strings
 * for intro1, tip_helper, tip1 and tip2. Blocks run top to bottom and a later assignment in the
 * same call replaces an earlier one, so block order decides which message wins. A text field that
 * no branch touches keeps whatever it was last given.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Interfaces
{
    public class StorylineText : MonoBehaviour
    {
        /// <summary>
        /// Receives the step-by-step intro text while the level is in BeginState; the string
        /// depends on both the scene and the page counter TextManager.t.
        /// </summary>
        public Text intro1;

        public Text tip1;
        public Text tip2;
        /// <summary>
        /// Status line for scenes 1 to 3, chosen from gap and GridState.i during play and emptied
        /// on loss or level win.
        /// </summary>
        public Text tip_helper;
        public static int percentageLoadProductionint;
        public static int total1;
        /// <summary>
        /// Energy surplus, recomputed every frame; positive means production exceeds load. For
        /// example, produced 15 and load 12 gives 3, and produced 30 and load 35 gives -5.
        /// </summary>
        public float gap;

        /// <summary>
        /// Unity runs Update before OnGUI within a frame, so the texts chosen in OnGUI use this
        /// frame's gap.
        /// </summary>
        void Update()
        {
            gap = Scripts.EnergyProductionManager.producedEnergy - Scripts.LoadDiagramManager.loadDiagram;

        }

        /// <summary>
        /// Unity may call OnGUI several times per frame; every branch only assigns strings derived
        /// from current state, so repeated calls in one frame give the same result.
        /// </summary>
        public void OnGUI()
        {

            // Intro pages: TextManager.t selects the page and the scene name selects the script,
            // so each pair of page and scene maps to one string. Values of t above 5, or scenes
            // not listed, leave intro1 unchanged.
            if (StateManager.activeState is States.BeginState)
            {
                if (TextManager.t == 1)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene1")
                    {
                        intro1.text = "Hello! We need a new energy manager for our town, the last one had a nervous breakdown. \n\nAre you up for the challenge? ";
                    }

                }
                if (TextManager.t == 2)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene1")
                    {
                        intro1.text = "The RED bar on the LEFT shows the amount of eletricity being consumed. \n\nUse the GRAPH on the below it to see if the consumption is rising or decreasing.";
                    }
                }
                if (TextManager.t == 3)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene1")
                    {
                        intro1.text = "The GREEN bar shows the eletric power being produced by the Dam.\n\nTo proceed CHANGE the production to 6. CLICK on the turbine controls on the RIGHT. ";
                    }
                }
                if (TextManager.t == 4)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene1")
                    {
                        intro1.text = "Your job is produce enough energy for our city.\n\nOn the TOP you can see your Popularity.\n\nTo start, CHANGE the production back to 15.";
                    }
                }
                // Page 5 empties intro1, so clicking past the last page of text leaves the box
                // blank.
                if (TextManager.t == 5)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene1")
                    {
                        intro1.text = "";
                    }
                }

                // The scene2 pages follow the same pattern; its page 3 text asks for production 35
                // and page 4 for 30.
                if (TextManager.t == 1)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene2")
                    {
                        intro1.text = "Now that we have a new manager, new businesses opened in town and we'll need more power.\n\nTo cover this increase we got you a thermoelectric powerplant, you should be happy.";
                    }
                }
                if (TextManager.t == 2)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene2")
                    {
                        intro1.text = "This turbines need to warm up before producing eletricity\n\nWhen starting them a YELLOW switch will appear, it means you should WAIT.";
                    }
                }
                if (TextManager.t == 3)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene2")
                    {
                        intro1.text = "This bar shows you the temperature, it starts filling up when you turn the turbine on, when full it starts producing electricity.\n\nIncrease the production to 35 to proceed.";
                    }
                }
                if (TextManager.t == 4)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene2")
                    {
                        intro1.text = "Remember, the YELLOW switch means you should WAIT.\n\nTo start, REDUCE the produced energy to 30.";
                    }
                }

                if (TextManager.t == 5)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene2")
                    {
                        intro1.text = "";
                    }
                }

                if (TextManager.t == 1)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3")
                    {
                        intro1.text = "We have a coal crisis, our supplier can only sell coal 4 more times.\n\nYou can buy the coal using this button on the RIGHT.";
                    }
                }
                if (TextManager.t == 2)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3")
                    {
                        intro1.text = "To replace the coal you should invest in renewable sources.\n\nUse this buttons to buy the powerplants, pay attention to the different prices.";
                    }
                }
                if (TextManager.t == 3)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3")
                    {
                        intro1.text = "Also, we got you an Hydrogen Backup, it produces automatically when needed.\n\nThe cell can produce a power of 4 MW for a limited time.\n\nGood luck, you can do this ;).";
                    }
                }
                // Scene3 has only three pages of text; pages 4 and 5 both empty intro1.
                if (TextManager.t == 4)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3")
                    {
                        intro1.text = "";
                    }
                }
                if (TextManager.t == 5)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3")
                    {
                        intro1.text = "";
                    }
                }

                if (TextManager.t == 1)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene4")
                    {
                        intro1.text = "Our city keeps growing! We are ready to start installing wind and solar power.\n\nWe’ll send you money every HOUR, use it to buy them.";
                    }
                }
                if (TextManager.t == 2)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene4")
                    {
                        intro1.text = "On the BOTTOM RIGHT you can see the wind and solar energy production.\n\nThe production is influenced by the installed power and hour of day.";
                    }
                }
                if (TextManager.t == 3)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene4")
                    {
                        intro1.text = "The wind production is quite steady with some ups and downs.\n\nSolar energy is only available between 09h00-19h00.";
                    }
                }
                if (TextManager.t == 4)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene4")
                    {
                        intro1.text = "Use the buttons on the RIGHT to buy the renewable powerplants. Pay attention to the different prices.\n\nWind power is more steady in our town but it is also more expensive.";
                    }
                }
                if (TextManager.t == 5)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene4")
                    {
                        intro1.text = "";
                    }
                }
            }





            // Hint logic for scenes 1, 2 and 3; scene4 is handled by the separate blocks at the
            // end.
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene1" ||
                                    UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene2" ||
                                    UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3")
            {
                // In scene1 the helper greeting appears from intro page 4 onward and stays as t
                // keeps growing, since the test is >= rather than an exact page.
                if (StateManager.activeState is States.BeginState)
                {
                    if (TextManager.t >= 4)
                    {
                        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene1")
                        {
                            tip_helper.text = "I will be here to help, \nfollow my lead!";
                        }
                    }
                }
                if (StateManager.activeState is States.PlayState)
                {
                    // Baseline hints while GridState.i is 0: a surplus of at most 5 gets the
                    // watch-the-red-bar hint, and anything above 5 asks to turn production down. A
                    // gap of exactly 5 counts as doing well.
                    if (GridState.i == 0 && gap <= 5f)
                    {
                        tip_helper.text = "You are doing well, but keep an eye on the RED bar.";
                    }
                    if (GridState.i == 0 && gap > 5f)
                    {
                        tip_helper.text = "You're producing too much energy, turn something down.";
                    }

                    // && binds tighter than ||, so this reads (scene1 and gap < 0) or (scene2 and
                    // gap < 0). Because it comes after the baseline hints, a deficit overwrites
                    // them: gap -2 with GridState.i 0 first sets the doing-well text and then
                    // replaces it here.
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene1" && gap < 0F ||
                    UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene2" && gap < 0F)
                    {
                        tip_helper.text = "The power grid is Down! We need more Power! Act Fast!!";
                    }
                    // Scene3 switches to the outage message when GridState.i is 1 rather than on a
                    // negative gap.
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3" && GridState.i == 1)
                    {
                        tip_helper.text = "The power grid is Down! We need more Power! Act Fast!!";
                    }
                }
                // Runs after the block above, so in scene3 these three bands replace the baseline
                // hints whenever GridState.i is 0.
                if (StateManager.activeState is States.PlayState)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3")
                    {
                        // Bands by gap: up to 3, above 3 up to 5, above 5. For example gap 4
                        // selects the middle message, and a negative gap with GridState.i 0 falls
                        // into the first band.
                        if (GridState.i == 0 && gap <= 3f)
                        {
                            tip_helper.text = "You rock! Support the \ngame development at \nPatreon.com/\nsamplestudio";
                        }
                        if (GridState.i == 0 && gap <= 5f && gap > 3f)
                        {
                            tip_helper.text = "Enjoying the game?\nLeave a rating and\nhelp us reach more\nplayers :)";
                        }
                        if (GridState.i == 0 && gap > 5f)
                        {
                            tip_helper.text = "Visit facebook.com/\nsamplestudio and\nhelp our community\ngrow ;)";
                        }
                    }
                }

                // Placed after the play-state blocks, so on loss or level win both texts end the
                // call empty.
                if (StateManager.activeState is States.LostState || StateManager.activeState is States.WonLevel1)
                {
                    tip_helper.text = "";
                    tip1.text = "";
                }

                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene2")
                {
                    if (StateManager.activeState is States.PlayState)
                    {
                        // The coal-level hint shows while gametime1 is from 4 up to but not
                        // including 7; from 7 the inner test empties tip1 again on each call.
                        if (Scripts.TimeManager2.gametime1 >= 4)
                        {
                            tip1.text = "This black bar is\nthe coal level!";
                            if (Scripts.TimeManager2.gametime1 >= 7)
                            {
                                tip1.text = "";
                            }
                        }
                    }
                }

                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene3")
                {
                    if (StateManager.activeState is States.PlayState)
                    {
                        // Empties tip1 in scene3 once gametime1 reaches 6.
                        if (Scripts.TimeManager2.gametime1 >= 6)
                        {
                            tip1.text = "";
                            if (Scripts.TimeManager2.gametime1 >= 9)
                            {
                                tip1.text = "";
                            }
                        }
                    }
                }
            }
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene4")
            {
                if (StateManager.activeState is States.PlayState)
                {
                    // Scene4 solar hint: tip1 shows the decline message while gametime1 is from 17
                    // up to but not including 19, and is emptied from 19, the end of the solar
                    // window given on intro page 3.
                    if (Scripts.TimeManager2.gametime1 >= 17)
                    {
                        tip1.text = "The solar energy\nstarts to decline\nafter 17h00.";
                        if (Scripts.TimeManager2.gametime1 >= 19)
                        {
                            tip1.text = "";
                        }
                    }
                }
            }

            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene4")
            {
                if (StateManager.activeState is States.PlayState)
                {
                    // tip2 carries the hourly-money reminder while gametime1 is from 3 up to but
                    // not including 6, then is emptied.
                    if (Scripts.TimeManager2.gametime1 >= 3)
                    {
                        tip2.text = "We send you money\nevery hour.";
                        if (Scripts.TimeManager2.gametime1 >= 6)
                        {
                            tip2.text = "";
                        }
                    }
                }
            }




        }



    }
}
