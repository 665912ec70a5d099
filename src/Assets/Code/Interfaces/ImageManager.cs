/*
 * Shows and hides tutorial panels and tip pop-ups according to the active game state, the scene
 * name, the tutorial step in TextManager.t, the game clock in TimeManager2.gametime1 and the grid
 * balance. Start hides the tip texts and fills in their wording. Update recomputes gap each frame
 * as produced energy minus load. OnGUI reads gap and the static values of other classes to set
 * each image's enabled flag. Because OnGUI sets flags in a fixed order, a later block in the same
 * pass overrides an earlier one, and several cases depend on that override.
 */
using Assets.Code.PowerPlants;
using Assets.Code.States;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;
using UnityEngine.SceneManagement;


namespace Assets.Code.Interfaces
{
    public class ImageManager : MonoBehaviour
    {
        /// <summary>
        /// Inspector-assigned UI images; next is the tutorial advance button, which stays hidden in
        /// a step until that step's scene-specific condition is met.
        /// </summary>
        public Image next;
        public Image tip1;
        public Image tip2;
        public Image tip_solar;
        public Image tip_wind;
        public Image tip_biomass;
        public Image tip_introduce;
        public Image tip_good;
        public Image tip_warning;
        public Image tip_bad;
        public Image intropanel;
        /// <summary>
        /// Tutorial images, switched on and off per tutorial step in OnGUI.
        /// </summary>
        public Image tut0;
        public Image tut1;

        public Image tut4_2;

        public Image tut3;

        public Image tut4;

        public Image tut5;
        /// <summary>
        /// Text shown over the tip images; Start hides these and fills them in, and OnGUI enables
        /// each one only together with its image.
        /// </summary>
        public Text tip_money_text;
        public Text tip_water_text;
        public Text tip_solar_text;
        public Text tip_wind_text;
        public Text tip_biomass_text;
        /// <summary>
        /// Progress counters that make the scene3 tips show only once. Being static, they are
        /// shared by every instance and are not reset by Start. tip_counter1 goes 0 (money tip
        /// pending), then 1 (water tip pending), then 2 (done).
        /// </summary>
        public static int tip_counter1 = 0;
        public static int tip_counter_solar = 0;
        public static int tip_counter_wind = 0;

        /// <summary>
        /// Produced energy minus load, so a positive value means surplus; OnGUI turns it into the
        /// good, warning or bad tip.
        /// </summary>
        public float gap;

        void Start()
        {
            tip_money_text.enabled = false;
            tip_water_text.enabled = false;
            tip_solar_text.enabled = false;
            tip_wind_text.enabled = false;
            tip_biomass_text.enabled = false;
            // The solar, wind and biomass tip images start hidden, so they appear only through
            // their timed windows in OnGUI.
            tip_solar.enabled = false;
            tip_wind.enabled = false;
            tip_biomass.enabled = false;

            // Line breaks are written in by hand with "\n" to fit the text inside the tip image.
            tip_money_text.text = "You'll recieve 150" + "\n" + "coins every hour";
            tip_water_text.text = "If you decrease the " + "\n" + "production to 6  " + "\n" + "or below,the water" + "\n" + "level will go up";
            tip_wind_text.text = "The wind power is " + "\n" + "low during the " + "\n" + "afternoon";
            tip_solar_text.text = "The solar energy" + "\n" + "starts to decline" + "\n" + "after 17h00";
            tip_biomass_text.text = "A truck with" + "\n" + "biomass comes" + "\n" + "everyday at 12h00";
        }

        void Update()
        {
          
            // Unity runs Update before OnGUI in a frame, so the tip selection in OnGUI uses this
            // frame's gap.
            gap = EnergyProductionManager.producedEnergy - LoadDiagramManager.loadDiagram;

          

        }



        /// <summary>
        /// Unity may call OnGUI more than once per frame. Every branch only assigns flags and
        /// counters, so repeat calls give the same result.
        /// </summary>
        public void OnGUI()
        {
            //Settings for tutorial scene
            if (StateManager.activeState is BeginState)
            {
                // During the tutorial the gameplay tips are cleared first; tip_introduce may be
                // re-enabled further down in the same pass.
                tip1.enabled = false;
                tip2.enabled = false;
                tip_introduce.enabled = false;
                tip_good.enabled = false;
                tip_warning.enabled = false;
                tip_bad.enabled = false;

                // Tutorial step 1 shows the intro panel and next; tut0 is shown only in scene3.
                if (TextManager.t == 1)
                {
                    tut4.enabled = false;
                    tut5.enabled = false;
                    intropanel.enabled = true;
                    next.enabled = true;
                    tut1.enabled = false;
                    tut4_2.enabled = false;
                    tut3.enabled = false;
                    if (SceneManager.GetActiveScene().name != "scene3")
                    {
                        tut0.enabled = false;
                    }
                    if (SceneManager.GetActiveScene().name == "scene3")
                    {
                        tut0.enabled = true;
                    }
                }

                if (TextManager.t == 2)
                {
                    tut0.enabled = false;
                    tut1.enabled = true;
                    tut4_2.enabled = false;
                    tut3.enabled = false;

                }

                // In step 3, next is hidden and reappears only when production hits an exact
                // value: 6 in scene1 or 35 in scene2. For example, producedEnergy 7 in scene1
                // keeps next hidden. Scenes 3 and 4 show next at once.
                if (TextManager.t == 3)
                {
                    tut4.enabled = true;
                    tut5.enabled = true;
                    next.enabled = false;
                    tut1.enabled = false;
                    tut4_2.enabled = true;
                    tut3.enabled = true;

                    if (SceneManager.GetActiveScene().name == "scene1" && EnergyProductionManager.producedEnergy == 6)
                    {
                        next.enabled = true;
                    }

                    if (SceneManager.GetActiveScene().name == "scene2" && EnergyProductionManager.producedEnergy == 35)
                    {
                        next.enabled = true;
                    }

                    if (SceneManager.GetActiveScene().name == "scene3" || SceneManager.GetActiveScene().name == "scene4")
                    {


                        next.enabled = true;
                    }
                }

                if (TextManager.t == 4)
                {
                    tut4.enabled = false;
                    tut5.enabled = false;
                    next.enabled = false;
                    tut1.enabled = false;
                    tut4_2.enabled = false;
                    tut3.enabled = true;

                    // Step 4 repeats that exact-value gate with 15 for scene1 and 30 for scene2.
                    if (SceneManager.GetActiveScene().name == "scene1" && EnergyProductionManager.producedEnergy == 15)
                    {
                        next.enabled = true;
                    }

                    if (SceneManager.GetActiveScene().name == "scene2" && EnergyProductionManager.producedEnergy == 30)
                    {
                        next.enabled = true;
                    }

                    if (SceneManager.GetActiveScene().name == "scene3" || SceneManager.GetActiveScene().name == "scene4")
                    {


                        next.enabled = true;
                    }
                }

                // This ends the tutorial images. In scene3 it fires already at step 4, overriding
                // the next.enabled = true just set for scene3 above, so scene3's tutorial closes
                // one step earlier.
                if (TextManager.t == 5 || (SceneManager.GetActiveScene().name == "scene3" && TextManager.t == 4))
                {
                    tut3.enabled = false;
                    next.enabled = false;
                    intropanel.enabled = false;
                }
            }

            // This runs after the blocks that cleared tip_introduce, so in scene1 from step 4
            // onward the intro tip stays visible.
            if (StateManager.activeState is BeginState && TextManager.t >= 4)
            {
                if (SceneManager.GetActiveScene().name == "scene1")
                {
                    tip_introduce.enabled = true;
                }
            }

            // Gameplay feedback tips apply only to scenes 1 to 3.
            if (SceneManager.GetActiveScene().name == "scene1" || SceneManager.GetActiveScene().name == "scene2" ||
                SceneManager.GetActiveScene().name == "scene3")
            {
                if (StateManager.activeState is PlayState)
                {
                    if (SceneManager.GetActiveScene().name == "scene3")
                    {
                        // This is overridden further down whenever GridState.i is 0 or, in scene3,
                        // 1.
                        tip_good.enabled = true;
                    }

                    tip_introduce.enabled = false;
                    // With GridState.i 0, a gap of 5 or less shows good and a larger gap shows
                    // warning. For example, produced 20 and load 14 gives gap 6, which shows
                    // warning.
                    if (GridState.i == 0 && gap <= 5)
                    {
                        tip_good.enabled = true;
                        tip_warning.enabled = false;
                        tip_bad.enabled = false;
                    }

                    if (GridState.i == 0 && gap > 5)
                    {
                        tip_warning.enabled = true;
                        tip_good.enabled = false;
                        tip_bad.enabled = false;
                    }

                    // A negative gap also satisfies gap <= 5, so without this later block a
                    // shortage in scene1 or scene2 would show good. Gap -3 ends up as bad here.
                    if ((SceneManager.GetActiveScene().name == "scene1" && gap < 0) ||
                        (SceneManager.GetActiveScene().name == "scene2" && gap < 0))
                    {
                        tip_bad.enabled = true;
                        tip_warning.enabled = false;
                        tip_good.enabled = false;
                    }

                    if (SceneManager.GetActiveScene().name == "scene3" && GridState.i == 1)
                    {
                        tip_bad.enabled = true;
                        tip_warning.enabled = false;
                        tip_good.enabled = false;
                    }
                }

                // On losing or winning, all feedback and timed tips are cleared.
                if (StateManager.activeState is LostState || StateManager.activeState is WonLevel1)
                {
                    tip_good.enabled = false;
                    tip_warning.enabled = false;
                    tip_bad.enabled = false;
                    tip1.enabled = false;
                    tip2.enabled = false;



                }
            }

            if (StateManager.activeState is PlayState)
            {
                if (SceneManager.GetActiveScene().name == "scene2")
                {
                    // The second check runs after the first, so tip1 is visible only while 4 <=
                    // gametime1 < 7. At 5 it shows, and at 7 both conditions hold and the later
                    // false wins.
                    if (TimeManager2.gametime1 >= 4)
                    {
                        tip1.enabled = true;
                    }

                    if (TimeManager2.gametime1 >= 7)
                    {
                        tip1.enabled = false;
                    }
                }
            }

            if (StateManager.activeState is PlayState)
            {
                // Scene3 money tip: visible for 3 <= gametime1 < 6. At 6 it hides and moves
                // tip_counter1 to 1, so this block stops running and the water tip block below
                // becomes eligible.
                if (SceneManager.GetActiveScene().name == "scene3" && tip_counter1 == 0)
                {
                    if (TimeManager2.gametime1 >= 3)
                    {
                        tip1.enabled = true;
                        tip_money_text.enabled = true;
                    }

                    if (TimeManager2.gametime1 >= (3 + 3))
                    {
                        tip1.enabled = false;
                        tip_money_text.enabled = false;
                        tip_counter1 = 1;
                    }
                }
            }

            if (StateManager.activeState is PlayState)
            {
                if (SceneManager.GetActiveScene().name == "scene4")
                {
                    // In scene4, tip1 is visible while 17 <= gametime1 < 19, a two-unit window.
                    if (TimeManager2.gametime1 >= 17)
                    {
                        tip1.enabled = true;
                    }

                    if (TimeManager2.gametime1 >= (17 + 2))
                    {
                        tip1.enabled = false;
                    }
                }
            }

            if (StateManager.activeState is PlayState)
            {
                if (SceneManager.GetActiveScene().name == "scene4")
                {
                    // In scene4, tip2 is visible while 3 <= gametime1 < 6. No counter is set, so
                    // it follows the clock each time.
                    if (TimeManager2.gametime1 >= 3)
                    {
                        tip2.enabled = true;
                    }

                    if (TimeManager2.gametime1 >= (3 + 3))
                    {
                        tip2.enabled = false;
                    }
                }

            }


            if (StateManager.activeState is PlayState)
            {
                // Scene3 water tip runs only after the money tip has finished (tip_counter1 1). It
                // shows for 9 <= gametime1 < 12, then sets the counter to 2.
                if (SceneManager.GetActiveScene().name == "scene3" && tip_counter1 == 1)
                {
                    if (TimeManager2.gametime1 >= 9)
                    {
                        tip2.enabled = true;
                        tip_water_text.enabled = true;
                    }

                    if (TimeManager2.gametime1 >= 9 + 3)
                    {
                        tip2.enabled = false;
                        tip_water_text.enabled = false;
                        tip_counter1 = 2;
                    }
                }
            }

            if (StateManager.activeState is PlayState)
            {
                // The solar tip needs some installed solar power. It shows for 15 <= gametime1 <
                // 18, and tip_counter_solar 1 keeps it from showing again.
                if (SceneManager.GetActiveScene().name == "scene3" && installedSolarPower.solarInstalledPower > 0 &&
                    tip_counter_solar == 0)
                {
                    if (TimeManager2.gametime1 >= 15)
                    {
                        tip_solar.enabled = true;
                        tip_solar_text.enabled = true;
                    }

                    if (TimeManager2.gametime1 >= (15 + 3))
                    {
                        tip_solar.enabled = false;
                        tip_counter_solar = 1;
                        tip_solar_text.enabled = false;
                    }
                }
            }

            if (StateManager.activeState is PlayState)
            {
                // Same pattern for wind: it needs installed wind power, shows for 11 <= gametime1
                // < 14, and then tip_counter_wind blocks a repeat.
                if (SceneManager.GetActiveScene().name == "scene3" && installedWindPower.windInstalledPower > 0 &&
                    tip_counter_wind == 0)
                {
                    if (TimeManager2.gametime1 >= 11)
                    {
                        tip_wind.enabled = true;
                        tip_wind_text.enabled = true;
                    }

                    if (TimeManager2.gametime1 >= (11 + 3))
                    {
                        tip_wind_text.enabled = false;
                        tip_wind.enabled = false;
                        tip_counter_wind = 1;
                    }
                }
            }


            if (StateManager.activeState is PlayState)
            {

                // The biomass tip depends on turbinesnumber being exactly 1 rather than on its own
                // counter. It shows for 9 <= gametime1 < 12.
                if (SceneManager.GetActiveScene().name == "scene3"  && biomassUpgrade.turbinesnumber == 1)
                {
                    if (TimeManager2.gametime1 >= 9)
                    {
                        tip_biomass.enabled = true;
                        tip_biomass_text.enabled = true;
                    }

                    if (TimeManager2.gametime1 >= (9 + 3))
                    {
                        tip_biomass.enabled = false;
                        tip_biomass_text.enabled = false;
                        // Value 3 matches neither the money nor the water block condition, so both
                        // stay off afterwards.
                        tip_counter1 = 3;
                    }
                }
            }
        }
    }
}
