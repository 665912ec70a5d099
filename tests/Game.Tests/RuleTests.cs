/*
 * Checks single rules that the jobs depend on by setting game statics directly. Some tests call a
 * plant's method on a new instance without playing; others play a scene, force one value such as
 * an empty reserve or a full progress bar, and check how the next frames react. Every test starts
 * with New, so values forced here are reset before the next test.
 */
using Assets.Code.Interfaces;
using Assets.Code.PowerPlants;
using Assets.Code.Scripts;
using UnityEngine;
using Xunit;
using static Game.Tests.Game;

namespace Game.Tests
{
    // The rules the jobs rest on, through the game's own scripts.
    public class RuleTests
    {
        [Fact]
        public void Next_in_scene3_shows_the_end_of_game_panel()
        {
            New("scene3");
            Tutorial3();
            // Setting progress to 1 forces the win without playing for it.
            Progress.progress = 1;
            Do("wait 0.1");
            Assert.StartsWith("WonLevel1", Look());
            Do("click PanelManager.nextlevel", "wait 0.1");

            Assert.Equal("scene3", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            // In scene3, next stays in the same scene and sets PanelManager.next to 1, and the end
            // of game panel replaces the won panel.
            Assert.Equal(1, PanelManager.next);
            Assert.NotNull(Shown("PanelManager.end_levels"));
            Assert.Null(Shown("PanelManager.won_panel"));
            Assert.Null(Shown("PanelManager.nextlevel"));
        }

        [Fact]
        public void A_lost_level_locks_the_coal_plant_again()
        {
            New();
            Tutorial();
            // Unlocking the coal plant and then turning turbine 1 off keeps the grid down until
            // the level is lost.
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 31",
                "click coalthermoelectricUnlock.unlockCoal", "click hydroBackgroundChange.turbine1", "wait 30");
            Assert.StartsWith("LostState", Look());
            Do("click PanelManager.restart_level", "wait 0.1");

            // Restart sets coalUnlocked back to 0, so the plant has to be bought again.
            Assert.Equal(0, coalthermoelectricUnlock.coalUnlocked);
            Assert.Null(Shown("thermoControlpanelManager.thermoContropanel"));
            Assert.NotNull(Shown("coalthermoelectricUnlock.unlockCoal"));
        }

        [Fact]
        public void Water_drains_by_the_load_curve_of_the_level()
        {
            New();
            var hydro = new HydroElectric();
            HydroElectric.quota = 35;
            LoadDiagramManager.i = 1;
            // With load curve 1: 35 + 0.0035 − 21 × 0.00055 = 34.99195, checked to 4 places.
            Assert.Equal(35 + 0.0035f - 21 * 0.00055f, hydro.WaterLevel1(21), 4);
            HydroElectric.quota = 35;
            // Load curve 3 drains 0.0005 per unit of production instead, so the level is 35.0035 −
            // 0.0105 = 34.993.
            LoadDiagramManager.i = 3;
            Assert.Equal(35 + 0.0035f - 21 * 0.0005f, hydro.WaterLevel1(21), 4);
        }

        [Fact]
        public void Coal_burns_with_production_and_start_up_fuel_while_a_turbine_heats()
        {
            New();
            var thermo = new ThermoElectric();
            ThermoElectric.quota = 35;
            thermoBackgroundChange.turbine1_startup = 1;
            thermoBackgroundChange.turbine2_startup = 1;
            thermoPowerControlPanel.temperature1 = 100;
            thermoPowerControlPanel.temperature2 = 40;
            // Turbine 2 at 40 degrees still burns 0.02 of start-up fuel, on top of 10 × 0.0019 for
            // production, giving 34.961.
            Assert.Equal(35 - 10 * 0.0019f - 0.02f, thermo.CoalLevel1(10), 4);
            thermoPowerControlPanel.temperature2 = 100;
            // The quota carries over from the first call, and with both turbines at 100 only
            // production burns: 34.961 − 0.0285 = 34.9325.
            Assert.Equal(35 - 10 * 0.0019f - 0.02f - 15 * 0.0019f, thermo.CoalLevel1(15), 4);
        }

        [Fact]
        public void Biomass_burns_with_production_and_gets_one_delivery_a_day()
        {
            New();
            var bio = new BiomassThermoelectric();
            BiomassThermoelectric.quota = 10;
            biomassBackgroundChange.turbine1_startup = 1;
            biomassPowerControlPanel.biotemperature1 = 50;
            TimeManager2.gametimedecimal = 11.7m;
            // The return value of 9 differs from the quota, which drops by 6 × 0.0015 + 0.003 =
            // 0.012, to 9.988.
            Assert.Equal(9, bio.BiomassLevel1(6));
            Assert.Equal(10 - 6 * 0.0015m - 0.003m, BiomassThermoelectric.quota);

            TimeManager2.gametimedecimal = 11.8m;
            // At 11.8 the delivery comes, and a second call at the same hour returns 24 again, so
            // a day has only one delivery.
            Assert.Equal(24, bio.BiomassLevel1(0));
            Assert.Equal(24, bio.BiomassLevel1(0));
            TimeManager2.gametimedecimal = 23m;
            // A call at 23 comes before the next day, so the call at 13 brings a new delivery and
            // the level reaches 35.
            bio.BiomassLevel1(0);
            TimeManager2.gametimedecimal = 13m;
            Assert.Equal(35, bio.BiomassLevel1(0));
        }

        [Fact]
        public void Solar_and_wind_follow_the_hour()
        {
            New();
            installedSolarPower.solarInstalledPower = 9;
            installedWindPower.windInstalledPower = 9;
            TimeManager2.gametime1 = 12;
            // At 12 the panels give all 9 installed and wind gives 4; at 3 the panels give 0 and
            // wind gives 8.
            Assert.Equal(9, new SolarPowerPlant().ControlPanel());
            Assert.Equal(4, new WindPowerPlant().ControlPanel());
            TimeManager2.gametime1 = 3;
            Assert.Equal(0, new SolarPowerPlant().ControlPanel());
            Assert.Equal(8, new WindPowerPlant().ControlPanel());
        }

        [Fact]
        public void In_the_tutorial_thermo_turbine_3_heats_every_frame()
        {
            New("scene3");
            // Clicking thermo turbine 3 in scene3's tutorial brings it to 50 degrees within 1 s,
            // even while the game is paused.
            Do("wait 0.1", "click thermoBackgroundChange.turbine3", "wait 1");

            Assert.Equal(50, thermoPowerControlPanel.temperature3);
            Assert.Equal("thermoBackgroundChange.turbine3  sprite thermoBackgroundChange.hold  fill 1", Shown("thermoBackgroundChange.turbine3"));
            Do("wait 1.1");
            // About a second later it is hot and adds its power, giving 30.
            Assert.Equal("PlayLevel1.energyProduction  \"30\"", Shown("PlayLevel1.energyProduction"));
        }

        [Fact]
        public void Empty_water_turns_every_hydro_turbine_off()
        {
            New();
            Tutorial();
            Do("click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 1");
            // Setting the water to 0.05 turns off every hydro turbine within a second, so
            // production falls to 0.
            HydroElectric.quota = 0.05m;
            Do("wait 1");

            Assert.Equal("hydroBackgroundChange.turbine1  sprite hydroBackgroundChange.off  fill 1", Shown("hydroBackgroundChange.turbine1"));
            Assert.Equal("hydroBackgroundChange.turbine2  sprite hydroBackgroundChange.off  fill 1", Shown("hydroBackgroundChange.turbine2"));
            Assert.Equal("PlayLevel1.energyProduction  \"0\"", Shown("PlayLevel1.energyProduction"));
        }

        [Fact]
        public void Empty_coal_turns_every_thermo_turbine_off()
        {
            New("scene3");
            Tutorial3();
            // At the start of play scene3 produces 25, 10 of it from thermo turbine 1.
            Assert.Equal("PlayLevel1.energyProduction  \"25\"", Shown("PlayLevel1.energyProduction"));
            // With the coal at 0.05 that turbine switches off, and 25 − 10 = 15 is left.
            ThermoElectric.quota = 0.05m;
            Do("wait 1");

            Assert.Equal("thermoBackgroundChange.turbine1  sprite thermoBackgroundChange.off  fill 1", Shown("thermoBackgroundChange.turbine1"));
            Assert.Equal("PlayLevel1.energyProduction  \"15\"", Shown("PlayLevel1.energyProduction"));
        }

        [Fact]
        public void Empty_biomass_turns_the_biomass_turbines_off()
        {
            New("scene3");
            Tutorial3();
            // Setting the turbine count to 1 builds one biomass turbine without paying for it.
            biomassUpgrade.turbinesnumber = 1;
            Do("wait 0.2", "click biomassBackgroundChange.turbine1", "wait 0.2");
            Assert.Equal("biomassBackgroundChange.turbine1  sprite biomassBackgroundChange.hold  fill 1", Shown("biomassBackgroundChange.turbine1"));
            // 0.5 of biomass is already too little, so the turbine that is heating switches off.
            BiomassThermoelectric.quota = 0.5m;
            Do("wait 0.2");

            Assert.Equal("biomassBackgroundChange.turbine1  sprite biomassBackgroundChange.off  fill 1", Shown("biomassBackgroundChange.turbine1"));
        }

        [Fact]
        public void Coal_is_sold_four_times_at_most()
        {
            New("scene3");
            Tutorial3();
            Do("click thermoBackgroundChange.turbine2", "click thermoBackgroundChange.turbine3", "wait 40");
            Assert.True(Engine.Find("BuyCoal.buyCoal").GetComponent<UnityEngine.UI.Button>().interactable);
            // Setting coal_stock to 4 marks the sales as used up, so this purchase is the last
            // one.
            Engine.Find("BuyCoal").GetComponent<BuyCoal>().coal_stock = 4;
            Do("click BuyCoal.buyCoal");

            // The sale still goes through and leaves 500, but the button then stops taking clicks.
            Assert.Equal(500, Money.money);
            Assert.False(Engine.Find("BuyCoal.buyCoal").GetComponent<UnityEngine.UI.Button>().interactable);
        }

        [Fact]
        public void Hydrogen_lasts_only_while_its_tank_holds()
        {
            New("scene3");
            Tutorial3();
            Do("click thermoBackgroundChange.turbine1", "wait 66");
            Assert.Equal(3f, Hydrogen.hydrogenprod);
            // With only 5 left in the tank, the hydrogen gives out within half a second and the
            // grid goes down.
            Engine.Find("Hydrogen").GetComponent<Hydrogen>().hydrogenlevel = 5;
            Do("wait 0.5");

            Assert.Equal(0f, Hydrogen.hydrogenprod);
            Assert.Equal(1, GridState.i);
        }

        [Fact]
        public void The_car_and_the_truck_set_out_again_on_the_second_day_as_on_the_first()
        {
            New("scene3");
            Tutorial3();
            var car = new Vector3();
            // 31 waits of 10 s reach 310 s, and the car's place is recorded at 80 s, which is
            // about 10H00 when the game starts at 02H00.
            for (var second = 10; second <= 310; second += 10)
            {
                // Keeps the town patient, so the level runs on to the second day.
                Popularity.pop = 1;
                // Without resetting popularity, the grid going down on the way would lose the
                // level before the second day.
                Do("wait 10");
                if (second == 80)
                {
                    car = Engine.Find("CarPassing.car1_right").transform.localPosition;
                }
            }

            // At 315 s the truck is on its right-side trip again, as on the first day.
            Do("wait 5");
            Assert.NotNull(Shown("Biomass_delivery.truck_right"));
            Assert.Null(Shown("Biomass_delivery.truck_left"));
            Do("wait 5");
            // 320 s is 32 hours after 02H00, so 10H00 on the second day, when the car is back
            // where it was at 80 s.
            Assert.Equal(10, TimeManager.gametime);
            Assert.Equal(car, Engine.Find("CarPassing.car1_right").transform.localPosition);
        }
    }
}
