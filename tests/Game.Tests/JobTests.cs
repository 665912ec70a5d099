/*
 * Plays each job of the game from start to end through the shared helpers. Every test first calls
 * New, which resets all statics and loads a scene, and usually runs Tutorial or Tutorial3 to reach
 * play. It then drives clicks, presses and waits with Do and checks the look listing through
 * Shown, Look and Playing, or reads game statics and script fields directly. Game time moves only
 * through wait commands, so each expected hour, purse, level or fill depends on the total time
 * waited and on the time scale in force during each wait.
 */
using Assets.Code.Interfaces;
using Assets.Code.PowerPlants;
using Assets.Code.Scripts;
using Assets.Code.States;
using UnityEngine;
using Xunit;
using static Game.Tests.Game;

namespace Game.Tests
{
    // One test for each job of shared/JOBS.md, played as a player plays it.
    public class JobTests
    {
        [Fact]
        public void Start_opens_scene1_paused_in_its_tutorial()
        {
            // New must come first: it puts back every static the previous test changed.
            New();
            // The tutorial keeps Time.timeScale at 0, so this 5 s wait leaves the game clock at
            // its starting 08H00.
            Do("wait 5");

            // The look listing begins with the state name, screen size and volume, and StartsWith
            // lets the rest of the listing vary.
            Assert.StartsWith("BeginState  screen 366x768  volume 1", Look());
            Assert.Equal(0, Time.timeScale);
            Assert.Equal("PlayLevel1.gametimeHours  \"08H00\"", Shown("PlayLevel1.gametimeHours"));
            Assert.StartsWith("StorylineText.intro1  \"Hello! We need a new energy manager", Shown("StorylineText.intro1"));
            Assert.True(Playing("BackgroundMusic.music1"));
        }

        [Fact]
        public void Tutorial_shows_next_and_play_only_when_its_step_is_done()
        {
            New();
            // After two nexts the tutorial is on its third text, whose step asks for the turbine
            // clicks, so next is hidden here.
            Do("wait 0.1", "click ImageManager.next", "wait 0.1", "click ImageManager.next", "wait 0.1");

            // Do returns only what this one click printed, and for a hidden object that is just
            // the hidden notice.
            Assert.Equal("ImageManager.next is hidden\n", Do("click ImageManager.next"));
            Assert.Equal(3, TextManager.t);
            Do("click hydroBackgroundChange.turbine1", "click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 0.1");
            // 6 is 3 + 3 from turbines 2 and 3, with turbine 1 toggled off by its click (the hydro
            // test gives the turbines 15, 3 and 3).
            Assert.Equal("6", ((UnityEngine.UI.Text)Field("PlayLevel1", "energyProduction")).text);
            Do("click ImageManager.next", "wait 0.1");
            Assert.Null(Shown("ImageManager.next"));
            // The second round of clicks toggles the three turbines back, and play stays hidden
            // until next moves the text on.
            Do("click hydroBackgroundChange.turbine1", "click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 0.1");
            Assert.Equal("PanelManager.playlevel is hidden\n", Do("click PanelManager.playlevel"));
            Do("click ImageManager.next", "wait 0.1");

            // The tutorial has reached its fifth text, the only point where play shows and next
            // does not.
            Assert.Equal(5, TextManager.t);
            Assert.NotNull(Shown("PanelManager.playlevel"));
            Assert.Null(Shown("ImageManager.next"));
        }
    
        [Fact]
        public void Play_runs_the_clock_an_hour_every_10_s_and_pays_the_purse()
        {
            New();
            // Tutorial ends with a 0.1 s wait after Play, the first time that runs at scale 1.
            Tutorial();
            Assert.Equal(1, Time.timeScale);
            Assert.True(Playing("BackgroundMusic.music2"));
            Assert.False(Playing("BackgroundMusic.music1"));
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 15");
            // At one hour per 10 s, 15 s after 08H00 is 1.5 hours later, so 09H30.
            Assert.Equal("PlayLevel1.gametimeHours  \"09H30\"", Shown("PlayLevel1.gametimeHours"));
            Do("wait 16");

            Assert.StartsWith("PlayState", Look());
            // 31 s in total gives 3.1 hours, which still shows as 11H00.
            Assert.Equal("PlayLevel1.gametimeHours  \"11H00\"", Shown("PlayLevel1.gametimeHours"));
            Assert.Equal("Money.moneystring  \"3000\"", Shown("Money.moneystring"));

            // A second New resets every static and opens scene3, so the purse checked next comes
            // only from scene3's own first 10 s of play.
            New("scene3");
            Tutorial3();
            Do("wait 10");
            Assert.Equal("Money.moneystring  \"125\"", Shown("Money.moneystring"));
        }

        [Fact]
        public void Hydro_turbines_give_15_3_and_3_and_the_water_drains_with_production()
        {
            New();
            Tutorial();
            // Turbine 1 is the only one left on after the tutorial, so turning on turbine 2 gives
            // 15 + 3 = 18.
            Do("click hydroBackgroundChange.turbine2", "wait 0.1");
            Assert.Equal("hydroBackgroundChange.turbine2  sprite hydroBackgroundChange.on  fill 1", Shown("hydroBackgroundChange.turbine2"));
            Assert.Equal("PlayLevel1.energyProduction  \"18\"", Shown("PlayLevel1.energyProduction"));
            Do("click hydroBackgroundChange.turbine3", "wait 10");
            var drained = WaterLevelBar.wlevel;
            // With all three turbines giving 21 for 10 s, the water falls from its full 35 to
            // between 34.1 and 34.3.
            Assert.InRange(drained, 34.1f, 34.3f);

            // Turning off turbines 1 and 3 leaves turbine 2's 3 alone, and the level then climbs
            // back above the drained mark.
            Do("click hydroBackgroundChange.turbine1", "click hydroBackgroundChange.turbine3", "wait 5");
            Assert.Equal("hydroBackgroundChange.turbine1  sprite hydroBackgroundChange.off  fill 1", Shown("hydroBackgroundChange.turbine1"));
            Assert.Equal("PlayLevel1.energyProduction  \"3\"", Shown("PlayLevel1.energyProduction"));
            Assert.True(WaterLevelBar.wlevel > drained);
        }

        [Fact]
        public void Grid_goes_down_under_the_load_and_popularity_drops()
        {
            New();
            Tutorial();
            // The load of 9 is below turbine 1's 15, so the grid holds until turbine 1 is switched
            // off.
            Assert.Equal("PlayLevel1.energyLoad  \"9\"", Shown("PlayLevel1.energyLoad"));
            Assert.Equal("LoadEnergyBar.energyLoadBar  fill 0.138", Shown("LoadEnergyBar.energyLoadBar"));
            // With turbine 1 off, production falls to 0, under the load of 9.
            Do("wait 1", "click hydroBackgroundChange.turbine1", "wait 1");

            // GridState.i is 1 while the grid is down, and the play music stops with it.
            Assert.Equal(1, GridState.i);
            Assert.False(Playing("BackgroundMusic.music2"));
            Assert.Equal("StorylineText.tip_helper  \"The power grid is Down! We need more Power! Act Fast!!\"", Shown("StorylineText.tip_helper"));
            Assert.True(Engine.Find("Grid_Off_Alarm2").GetComponent<UnityEngine.UI.Image>().color.a > 0);
            Do("wait 1.5");
            // After 2.5 s of the grid being down, popularity has fallen from 1 to 0.8, and after
            // 6.5 s to 0.6.
            Assert.Equal("Popularity.popularityBar  fill 0.8", Shown("Popularity.popularityBar"));
            Do("wait 4");
            Assert.Equal("Popularity.popularityBar  fill 0.6", Shown("Popularity.popularityBar"));

            // Turning turbine 1 back on brings the grid up within a second, but the play music
            // returns only one second after that.
            Do("click hydroBackgroundChange.turbine1", "wait 1");
            Assert.Equal(0, GridState.i);
            Assert.False(Playing("BackgroundMusic.music2"));
            Do("wait 1");
            Assert.True(Playing("BackgroundMusic.music2"));
            Do("wait 4");
            // Popularity does not climb back once the grid is up again; it stays at 0.6.
            Assert.Equal("Popularity.popularityBar  fill 0.6", Shown("Popularity.popularityBar"));
        }

        [Fact]
        public void An_empty_popularity_bar_loses_and_restart_begins_again_with_full_reserves()
        {
            New();
            Tutorial();
            // 20 s of play brings up the money tip, so the test can check that losing hides it.
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 20");
            Assert.NotNull(Shown("TipsLevel1.tipMoneyImage"));
            // Turning all three turbines off keeps the grid down for 30 s, long enough to empty
            // the popularity bar.
            Do("click hydroBackgroundChange.turbine1", "click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 30");

            Assert.StartsWith("LostState", Look());
            Assert.Equal(0, Time.timeScale);
            Assert.NotNull(Shown("PanelManager.lost_panel"));
            Assert.NotNull(Shown("PanelManager.restart_level"));
            Assert.True(Playing("BackgroundMusic.music4"));
            Assert.Null(Shown("TipsLevel1.tipMoneyImage"));
            Assert.Null(Shown("ImageManager.tip_bad"));
            // The water was used before the loss, so the 35 checks after restart show that restart
            // refills the reserves.
            Assert.True(HydroElectric.quota < 35);

            // Restart goes back to the tutorial's first text with full popularity and every
            // reserve at 35.
            Do("click PanelManager.restart_level", "wait 0.1");
            Assert.StartsWith("BeginState", Look());
            Assert.Equal(1, TextManager.t);
            Assert.Equal(1f, Popularity.pop);
            Assert.Equal(35m, HydroElectric.quota);
            Assert.Equal(35m, ThermoElectric.quota);
            Assert.Equal(35m, BiomassThermoelectric.quota);
        }

        [Fact]
        public void A_full_progress_bar_wins_and_next_starts_scene3()
        {
            New();
            Tutorial();
            // The plan's waits add up to 490.1 s, so 490 s plays all of it except the last 0.1 s,
            // and the win must come within that time.
            PlayScene1(490);

            Assert.StartsWith("WonLevel1", Look());
            Assert.Equal(0, Time.timeScale);
            Assert.NotNull(Shown("PanelManager.won_panel"));
            Assert.True(Playing("BackgroundMusic.music3"));
            // Next loads scene3, and its tutorial pauses the game again.
            Do("click PanelManager.nextlevel", "wait 0.1");

            Assert.Equal("scene3", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            Assert.StartsWith("BeginState", Look());
            // scene3 starts at 02H00 with an empty purse, not where scene1 left off.
            Assert.Equal("PlayLevel1.gametimeHours  \"02H00\"", Shown("PlayLevel1.gametimeHours"));
            Assert.Equal(0, Money.money);
            Assert.StartsWith("StorylineText.intro1  \"We have a coal crisis", Shown("StorylineText.intro1"));
        }

        [Fact]
        public void Coal_plant_unlocks_from_3000()
        {
            New();
            Tutorial();
            // After 20 s of play the purse holds 2950, under the 3000 that unlocking needs.
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 20");
            // A button that can't be clicked yet makes the click print this notice and does
            // nothing else.
            Assert.Equal("coalthermoelectricUnlock.unlockCoal can't be clicked now\n", Do("click coalthermoelectricUnlock.unlockCoal"));
            Assert.Equal(2950, Money.money);
            Assert.Null(Shown("thermoControlpanelManager.thermoContropanel"));
            // 31 s in total reaches 3000, and the unlock spends all of it.
            Do("wait 11", "click coalthermoelectricUnlock.unlockCoal", "wait 0.1");

            Assert.Equal(0, Money.money);
            Assert.True(Playing("coalthermoelectricUnlock.purchase"));
            Assert.Null(Shown("coalthermoelectricUnlock.unlockCoal"));
            Assert.NotNull(Shown("thermoControlpanelManager.thermoContropanel"));
            Assert.NotNull(Shown("thermoBackgroundChange.turbine1"));
        }

        [Fact]
        public void Thermo_turbines_heat_up_before_they_give_power_and_burn_coal()
        {
            New();
            Tutorial();
            // Turbine 1 of the coal plant is switched on at about 31.1 s of play, and the checks
            // below run 10 s later.
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 31",
                "click coalthermoelectricUnlock.unlockCoal", "wait 0.1", "click thermoBackgroundChange.turbine1", "wait 10");
            // After 10 s the turbine is at 50 degrees, half the bar, and still on hold.
            Assert.Equal(50, thermoPowerControlPanel.temperature1);
            Assert.Equal("thermoBackgroundChange.turbine1  sprite thermoBackgroundChange.hold  fill 1", Shown("thermoBackgroundChange.turbine1"));
            Assert.Equal("TemperatureBar1.temperatureBar1  fill 0.5", Shown("TemperatureBar1.temperatureBar1"));
            // 21 is the hydro's 15 + 3 + 3, so a turbine that is still heating gives nothing yet.
            Assert.Equal("PlayLevel1.energyProduction  \"21\"", Shown("PlayLevel1.energyProduction"));
            // 10 s of heating has burned 100 × 0.04 = 4 of the coal, leaving 31.
            Assert.Equal(35m - 100 * 0.04m, ThermoElectric.quota);

            Do("wait 10.2");
            // About 20 s after it was switched on the turbine is hot, and it adds 10 to give 31.
            Assert.Equal("thermoBackgroundChange.turbine1  sprite thermoBackgroundChange.on  fill 1", Shown("thermoBackgroundChange.turbine1"));
            Assert.Equal("PlayLevel1.energyProduction  \"31\"", Shown("PlayLevel1.energyProduction"));
            Do("click thermoBackgroundChange.turbine1", "wait 1");
            // Switching the turbine off drops its 10 at once, though its temperature is still 98 a
            // second later.
            Assert.Equal(98, thermoPowerControlPanel.temperature1);
            Assert.Equal("PlayLevel1.energyProduction  \"21\"", Shown("PlayLevel1.energyProduction"));
        }

        [Fact]
        public void Coal_is_bought_when_low_and_not_again_while_the_train_is_out()
        {
            New("scene3");
            Tutorial3();
            // Thermo turbines 2 and 3 are clicked so that coal burns faster than it does in scene3
            // alone.
            Do("click thermoBackgroundChange.turbine2", "click thermoBackgroundChange.turbine3", "wait 30");
            // At 30 s the coal is not low enough yet, so buying is refused.
            Assert.Equal("BuyCoal.buyCoal can't be clicked now\n", Do("click BuyCoal.buyCoal"));
            Do("wait 10", "click BuyCoal.buyCoal", "wait 0.6");

            // The purse after the purchase is 250.
            Assert.Equal(250, Money.money);
            Assert.True(Playing("BuyCoal.buycoal"));
            // While the train is out, the countdown shows 3 and buying is refused again without
            // touching the purse.
            Assert.Equal("BuyCoal.coal_stock_countdown  \"3\"", Shown("BuyCoal.coal_stock_countdown"));
            Assert.Contains("  at ", Shown("BuyCoal.train"));
            Assert.Equal("BuyCoal.buyCoal can't be clicked now\n", Do("click BuyCoal.buyCoal"));
            Assert.Equal(250, Money.money);
            // The coal stays under 17 until the train arrives, and 3.2 s later it is above 34.
            Assert.True(ThermoElectric.quota < 17);
            Do("wait 3.2");
            Assert.True(ThermoElectric.quota > 34);
        }

        [Fact]
        public void Solar_upgrade_opens_with_stage_1_and_adds_3_MW()
        {
            New();
            Tutorial();
            // At 89 s the town is still at stage 0, so the solar upgrade is not open yet.
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 89");
            Assert.Equal("solarUpgrade.upgrade can't be clicked now\n", Do("click solarUpgrade.upgrade"));
            Do("wait 2", "click solarUpgrade.upgrade", "wait 0.1");

            // The purse holds 3300 at 91 s, and the upgrade costs 600.
            Assert.Equal(3300 - 600, Money.money);
            Assert.Equal(3, installedSolarPower.solarInstalledPower);
            Assert.NotNull(Shown("solarBackgroundChange.Panel1"));
            Assert.Null(Shown("solarBackgroundChange.Panel2"));
            // 23 is the hydro's 21 plus 2 from the 3 MW of panels at this hour.
            Assert.Equal("PlayLevel1.solarProduction  \"2\"", Shown("PlayLevel1.solarProduction"));
            Assert.Equal("PlayLevel1.energyProduction  \"23\"", Shown("PlayLevel1.energyProduction"));
        }

        [Fact]
        public void Wind_upgrade_costs_900_and_its_rotors_turn_with_the_wind()
        {
            New("scene3");
            Tutorial3();
            // At 60 s of scene3 the purse holds 750, under the 900 that wind costs, so the first
            // click buys nothing and Panel1 stays hidden.
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 60", "click windUpgrade.upgrade", "wait 0.1");
            Assert.Equal(750, Money.money);
            Assert.Null(Shown("windBackgroundChange.Panel1"));
            Do("wait 20", "click windUpgrade.upgrade", "wait 0.1");

            // The purse reaches 1000 after 20 s more, and the upgrade leaves 1000 − 900 = 100.
            Assert.Equal(100, Money.money);
            Assert.Equal(3, installedWindPower.windInstalledPower);
            Assert.NotNull(Shown("windBackgroundChange.Panel1_rotor"));
            Assert.Equal("PlayLevel1.windProduction  \"2\"", Shown("PlayLevel1.windProduction"));
            var rotor = Engine.Find("rotate_turbine").transform;
            var turned = rotor.eulerAngles.z;
            Do("wait 1");
            // Over one second the rotor turns by 50 × 1.9 × 0.5 = 47.5 degrees; the check allows
            // 0.01 of difference.
            Assert.Equal(turned + 50 * 1.9f * 0.5f, rotor.eulerAngles.z, 0.01f);
        }

        [Fact]
        public void Biomass_upgrade_builds_a_turbine_that_gives_6_when_hot()
        {
            New("scene3");
            Tutorial3();
            // Thermo turbines 2 and 3 are clicked so that coal runs low and can be bought every
            // few seconds, which keeps the level going while the purse grows.
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 70",
                "click thermoBackgroundChange.turbine2", "click thermoBackgroundChange.turbine3");
            // The loop also stops when the time scale leaves 1, so a won or lost level cannot keep
            // it running with a purse that no longer grows.
            while (Money.money < 2000 && Time.timeScale == 1)
            {
                Do("wait 2", "click BuyCoal.buyCoal");
            }
            var purse = Money.money;
            Do("click biomassUpgrade.upgrade");
            Assert.Equal(purse - 2000, Money.money);
            // Building the turbine takes a moment, so the test waits before switching it on and
            // again before reading its state.
            Do("wait 0.2", "click biomassBackgroundChange.turbine1", "wait 0.2");

            Assert.Equal(1, biomassUpgrade.turbinesnumber);
            Assert.NotNull(Shown("biomassBackgroundChange.Tower1"));
            Assert.NotNull(Shown("biomassBackgroundChange.Control_panel"));
            Assert.Null(Shown("biomassBackgroundChange.Tower2"));
            Assert.Equal("biomassBackgroundChange.turbine1  sprite biomassBackgroundChange.hold  fill 1", Shown("biomassBackgroundChange.turbine1"));
            var production = EnergyProductionManager.producedEnergy;
            Do("wait 20");
            Assert.Equal("biomassBackgroundChange.turbine1  sprite biomassBackgroundChange.on  fill 1", Shown("biomassBackgroundChange.turbine1"));
            // 20 s after it was switched on the turbine is hot and adds 6 to the production, and
            // its fuel has started to burn.
            Assert.Equal(production + 6, EnergyProductionManager.producedEnergy);
            Assert.True(BiomassThermoelectric.quota < 35);
        }

        [Fact]
        public void Hydrogen_covers_a_shortfall_of_up_to_4()
        {
            New("scene3");
            Tutorial3();
            // Switching off thermo turbine 1 leaves production short of the load, and by 66 s the
            // hydrogen is covering the gap.
            Do("click thermoBackgroundChange.turbine1", "wait 66");

            Assert.Equal(3f, Hydrogen.hydrogenprod);
            Assert.Equal(0, GridState.i);
            Assert.True(Playing("Hydrogen.on"));
            // At this point hydrogen gives 3 and the grid stays up.
            Assert.Equal("Hydrogen.hydrogenLevelBar  fill 0.838", Shown("Hydrogen.hydrogenLevelBar"));
            Do("wait 3");
            Assert.Equal(0f, Hydrogen.hydrogenprod);
            // 3 s later the hydrogen has stopped and the grid is down.
            Assert.Equal(1, GridState.i);
        }

        [Fact]
        public void Fast_forward_runs_14_times_as_fast_while_held_in_play()
        {
            New();
            // Pressing fast forward during the tutorial leaves the scale at 0; it only takes
            // effect in play.
            Do("wait 0.1", "press SpeedIncrease.speed");
            Assert.Equal(0, Time.timeScale);
            Tutorial();
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "press SpeedIncrease.speed", "wait 1");

            Assert.Equal(14, Time.timeScale);
            // Time since load counts scaled time: Tutorial's last 0.1 s ran at scale 1 and the 1 s
            // wait at 14, so 0.1 + 14 = 14.1; the paused waits before that add nothing.
            Assert.Equal(14.1f, Time.timeSinceLevelLoad, 0.01f);
            Assert.Equal("SpeedIncrease.speed  sprite SpeedIncrease.on  fill 1", Shown("SpeedIncrease.speed"));
            // Letting go of the button brings the scale back to 1 and the button's sprite back to
            // off.
            Do("release SpeedIncrease.speed");
            Assert.Equal(1, Time.timeScale);
            Assert.Equal("SpeedIncrease.speed  sprite SpeedIncrease.off  fill 1", Shown("SpeedIncrease.speed"));
        }

        [Fact]
        public void Sound_buttons_mute_and_unmute()
        {
            New();
            // Sound_On_Off switches between the two icons and the volume of 0 or 1 on each click.
            Do("wait 0.1", "click Sound_On_Off");
            Assert.Equal(0, AudioListener.volume);
            Assert.False(Engine.Find("Sound_On_Off.audioOnIcon").activeSelf);
            Assert.True(Engine.Find("Sound_On_Off.audioOffIcon").activeSelf);
            Do("click Sound_On_Off");
            Assert.Equal(1, AudioListener.volume);
            Assert.True(Engine.Find("Sound_On_Off.audioOnIcon").activeSelf);

            // The second control mutes too, and swaps its on object for its off object.
            Do("click sound_control.icon");
            Assert.Equal(0, AudioListener.volume);
            Assert.Null(Shown("sound_control.on"));
            Assert.NotNull(Shown("sound_control.off"));
        }

        [Fact]
        public void Twitter_opens_the_studio_page()
        {
            New();
            // The click prints exactly one open command and nothing else during the wait.
            Assert.Equal("open https://twitter.com/samplestudio\n", Do("wait 0.1", "click Twitter.twitter"));
        }

        [Fact]
        public void Town_grows_in_three_stages()
        {
            New();
            Tutorial();
            // PlayScene1 carries on from where the plan stopped, so these calls reach 89, 95, 120,
            // 245 and 335 s of play.
            PlayScene1(89);
            Assert.Equal(0, Level1_Stages.stage);
            Assert.Null(Shown("Lights_manager.TV_station_lights"));
            PlayScene1(6);
            Assert.Equal(1, Level1_Stages.stage);
            // At stage 1 the first expansion has risen above 4.5.
            Assert.True(Engine.Find("City_Expansion1.expansion1").transform.localPosition.y > 4.5f);
            PlayScene1(25);
            // By 120 s the load curve's z is 0.4, and the TV station and office lights show.
            Assert.Equal(0.4f, (float)Field("LoadDiagramManager", "z"), 0.001f);
            Assert.NotNull(Shown("Lights_manager.TV_station_lights"));
            Assert.NotNull(Shown("Lights_manager.offices2_lights1"));
            PlayScene1(125);
            Assert.Equal(2, Level1_Stages.stage);
            Assert.True(Engine.Find("City_Expansion1.expansion2_1").transform.localPosition.y > 5f);
            PlayScene1(90);
            Assert.Equal(3, Level1_Stages.stage);
            Assert.True(Engine.Find("City_Expansion1.expansion3_1").transform.localPosition.y > 0f);
        }

        [Fact]
        public void Tips_show_at_their_hours_and_close_with_their_buttons()
        {
            New();
            Tutorial();
            // Just after play begins, turbines 2 and 3 together make too much power, and the
            // warning tip appears.
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 0.5");
            Assert.NotNull(Shown("ImageManager.tip_warning"));
            Assert.Equal("StorylineText.tip_helper  \"You're producing too much energy, turn something down.\"", Shown("StorylineText.tip_helper"));
            Do("wait 20");
            Assert.NotNull(Shown("TipsLevel1.tipMoneyImage"));
            // Closing the money tip hides it, and 10 s later the coal unlock tip shows.
            Do("click TipsLevel1.tipMoneyClose", "wait 10");
            Assert.Null(Shown("TipsLevel1.tipMoneyImage"));
            Assert.NotNull(Shown("TipsLevel1.tipCoalUnlockImage"));
            Do("wait 20");
            Assert.NotNull(Shown("TipsLevel1.tipFFWDImage"));
            Assert.NotNull(Shown("ImageManager.tip_good"));
            // Turning turbine 1 off brings the grid down, so the bad tip and the grid down text
            // replace the good tip.
            Do("click TipsLevel1.tipFFWDClose", "click hydroBackgroundChange.turbine1", "wait 0.5");

            Assert.Null(Shown("TipsLevel1.tipFFWDImage"));
            Assert.NotNull(Shown("ImageManager.tip_bad"));
            Assert.Equal("StorylineText.tip_helper  \"The power grid is Down! We need more Power! Act Fast!!\"", Shown("StorylineText.tip_helper"));
        }

        [Fact]
        public void Town_life_follows_the_hour_and_the_grid()
        {
            New("scene3");
            Tutorial3();
            // At 02H00 the town is tinted dark and the street lights are on.
            Assert.Contains("colour RGBA(0.3, 0.3, 0.3, 1)", Shown("Day_Night_Cycle"));
            Assert.NotNull(Shown("Lights_manager.street_lights"));
            // Switching off hydro turbine 1 and thermo turbine 1 brings the grid down, and the
            // street lights go out with it.
            Do("wait 1", "click hydroBackgroundChange.turbine1", "click thermoBackgroundChange.turbine1", "wait 0.5");
            Assert.Null(Shown("Lights_manager.street_lights"));
            // Those two back on plus hydro turbines 2 and 3 bring the grid up, and the lights come
            // back.
            Do("click hydroBackgroundChange.turbine1", "click thermoBackgroundChange.turbine1",
                "click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 0.5");
            Assert.NotNull(Shown("Lights_manager.street_lights"));
            Assert.Equal(0.54f, (float)Field("River", "k"));
            var graph = Engine.Find("LoadGraph").transform.localPosition.x;

            Do("wait 10");
            // The load graph moves left as time passes.
            Assert.True(Engine.Find("LoadGraph").transform.localPosition.x < graph);
            Assert.NotNull(Shown("ambulance.ambulance_car"));
            Do("wait 40");
            // 50 s later the ambulance has reached x between 500 and 502, and at this hour the
            // street lights are off.
            Assert.InRange(Engine.Find("ambulance").transform.localPosition.x, 500f, 502f);
            Assert.Null(Shown("Lights_manager.street_lights"));
            Do("wait 20");
            // By about 72 s of play the day and night layer is full, and the car and the truck are
            // moving.
            Assert.Equal("Day_Night_Cycle  fill 1", Shown("Day_Night_Cycle"));
            Assert.Contains("  at ", Shown("CarPassing.car1_right"));
            Assert.Contains("  at ", Shown("Biomass_delivery.truck_right"));
            Do("wait 30");
            var truck = Engine.Find("Biomass_delivery.truck_left").transform.localPosition;
            Do("wait 10");
            Assert.StartsWith("PlayState", Look());
            // The truck_left stays in the same place from about 102 s to 112 s of play while the
            // level is still on.
            Assert.Equal(truck, Engine.Find("Biomass_delivery.truck_left").transform.localPosition);
        }
    }
}
