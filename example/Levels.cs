// Builds the game's two levels in code, as Unity's scene files would: each script on an object of
// its own, the objects that several fields share with the listeners of their buttons and toggles,
// and an object (or a blank Sprite) of its own for every other field the scripts show things with.
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Register stores one builder per level in Engine.levels, and Engine.Load calls it after
    /// emptying the object list. Build makes one object per script, then wires shared objects and
    /// listeners, and only then fills the public fields still null, so fields set by Share keep
    /// their shared object.
    /// </summary>
    public static class Levels
    {
        /// <summary>
        /// List order is object order, and Engine walks objects in that order, so it is also the
        /// order in which these scripts' Awake, Start and Update run.
        /// </summary>
        static string[] both =
        {
            "StateManager", "TimeManager2", "Money", "Popularity", "Progress", "GridState", "PlayLevel1",
            "PanelManager", "TextManager", "StorylineText", "ImageManager", "Lights_manager", "Day_Night_Cycle",
            "Grid_Off_Alarm2", "River", "CarPassing", "Traffic_Car", "LoadGraph", "LoadDiagramManager",
            "EnergyProductionManager", "RenewableProductionManager", "LoadEnergyBar", "ProductionEnergyBar",
            "WaterLevelBar", "hydroProwerControlPanel", "hydroBackgroundChange", "thermoPowerControlPanel",
            "thermoBackgroundChange", "TemperatureBar1", "TemperatureBar2", "TemperatureBar3", "CoalLevelBar",
            "BuyCoal", "installedSolarPower", "solarUpgrade", "solarBackgroundChange", "SolarPowerFactor_Bar",
            "SpeedIncrease", "Sound_On_Off", "sound_control", "BackgroundMusic", "Twitter", "Change_Opacity",
        };
        static string[] scene1 =
        {
            "Level1_Stages", "City_Expansion1", "TipsLevel1", "thermoControlpanelManager", "coalthermoelectricUnlock",
        };
        static string[] scene3 =
        {
            "Hydrogen", "installedWindPower", "windUpgrade", "windBackgroundChange", "WindPowerFactor_Bar",
            "rotate_turbine", "biomassUpgrade", "biomassBackgroundChange", "biomassPowerControlPanel",
            "BiomassLevelBar", "Bio_temperature_bar1", "Bio_temperature_bar2", "Bio_temperature_bar3",
            "Biomass_delivery", "ambulance",
        };
        /// <summary>
        /// These objects get an Image before the script is added, so the script's own object
        /// carries one for GetComponent and for Player's visibility checks.
        /// </summary>
        static string[] withImage = { "Day_Night_Cycle", "Grid_Off_Alarm2", "Change_Opacity" };

        /// <summary>
        /// Holds the scripts of the level last built, keyed by type name. Call reads it when a
        /// listener fires, so listeners reach the current level's scripts.
        /// </summary>
        static Dictionary<string, MonoBehaviour> scripts;

        public static void Register()
        {
            // These are lambdas, so each load, including a reload after Restart or Next, builds
            // fresh objects and scripts.
            Engine.levels["scene1"] = () => Build(both.Concat(scene1));
            Engine.levels["scene3"] = () => Build(both.Concat(scene3));
        }

        static void Build(IEnumerable<string> names)
        {
            scripts = new Dictionary<string, MonoBehaviour>();
            var game = typeof(StateManager).Assembly.GetTypes();
            foreach (var name in names)
            {
                var owner = new GameObject(name);
                if (withImage.Contains(name))
                {
                    owner.AddComponent<Image>();
                }
                // First throws if no type in the game's assembly has this name. The object takes
                // the script's name, which is the name the player's commands use.
                scripts[name] = (MonoBehaviour)owner.AddComponent(game.First(type => type.Name == name));
            }

            for (var n = 1; n <= 3; n++)
            {
                // Each pass needs its own copy: otherwise every lambda below would capture the
                // single loop variable n and see 4 once the loop ends.
                var turbine = n;
                // Share puts one component of each field's type on a single object, so this Toggle
                // is the one the turbine field holds.
                var hydro = Share($"hydroBackgroundChange.turbine{n}", $"hydroBackgroundChange.Background{n}").GetComponent<Toggle>();
                // Only turbine 1 starts on. The listeners are added after this, so turning it on
                // here calls nothing. Later changes call turbine{n}State with the new value and
                // then hydroChangeBackground, in the order added.
                hydro.isOn = n == 1;
                hydro.onValueChanged.AddListener(isOn => Call("hydroProwerControlPanel", $"turbine{turbine}State", isOn));
                hydro.onValueChanged.AddListener(isOn => Call("hydroBackgroundChange", "hydroChangeBackground"));
                // thermoControlpanelManager exists only in scene1, so in scene3 its field is
                // skipped.
                Share($"thermoBackgroundChange.turbine{n}", $"thermoPowerControlPanel.toggleBool{n}", $"thermoBackgroundChange.Background{n}", $"thermoControlpanelManager.thermoToggle{n}")
                    .GetComponent<Toggle>().onValueChanged.AddListener(isOn => Call("thermoPowerControlPanel", $"turbine{turbine}State", isOn));
                // The biomass scripts exist only in scene3, so in scene1 Share returns null and
                // the ?. skips the listener.
                Share($"biomassBackgroundChange.turbine{n}", $"biomassPowerControlPanel.toggleBool{n}", $"biomassBackgroundChange.Background{n}")
                    ?.GetComponent<Toggle>().onValueChanged.AddListener(isOn => Call("biomassPowerControlPanel", $"turbine{turbine}State", isOn));
                Share($"TemperatureBar{n}.temperatureBar{n}", $"thermoControlpanelManager.temperatureTurbine{n}");
            }
            Share("CoalLevelBar.coalLevelBar", "thermoControlpanelManager.coalLevel");
            Share("BiomassLevelBar.bioLevelBar", "biomassBackgroundChange.biomasslevelbar");

            // Each Click below gives a shared object a Button that calls the named method. Where
            // the script is absent from this level, Share returns null and Click adds nothing.
            Click(Share("PanelManager.playlevel"), "PanelManager", "OnClick3");
            Click(Share("PanelManager.nextlevel"), "PanelManager", "OnClick");
            Click(Share("PanelManager.restart_level"), "PanelManager", "OnClick2");
            // ImageManager and TextManager share one next object, but its click reaches only
            // TextManager.
            Click(Share("ImageManager.next", "TextManager.next"), "TextManager", "OnClick");
            // Tip n closes through OnClick(n+1), so tipCoalClose, at index 1, calls OnClick2.
            var tips = new[] { "tipMoneyClose", "tipCoalClose", "tipWaterUsageClose", "tipSolarProductionClose", "tipFFWDClose" };
            for (var n = 0; n < tips.Length; n++)
            {
                Click(Share("TipsLevel1." + tips[n]), "TipsLevel1", "OnClick" + (n + 1));
            }
            Click(Share("coalthermoelectricUnlock.unlockCoal", "coalthermoelectricUnlock.unlockCoalImage"), "coalthermoelectricUnlock", "OnClick");
            Click(Share("windUpgrade.upgrade", "windUpgrade.Background1"), "windUpgrade", "OnClick");
            Click(Share("biomassUpgrade.upgrade", "biomassUpgrade.Background1"), "biomassUpgrade", "OnClick");
            Click(Share("solarUpgrade.upgrade"), "solarUpgrade", "OnClick");
            Click(Share("BuyCoal.buyCoal"), "BuyCoal", "OnClick");
            Click(Share("Twitter.twitter"), "Twitter", "OnClick");
            Click(Share("sound_control.icon"), "sound_control", "sound");
            // Sound_On_Off's Button goes on the script's own object, not on a field's object.
            Click(scripts["Sound_On_Off"].gameObject, "Sound_On_Off", "ToggleSound");
            // Uses a press and release pair rather than a click, which Player's press and release
            // commands fire. SpeedIncrease is in both levels, so Share returns an object here.
            var speed = Share("SpeedIncrease.speed", "SpeedIncrease.Background1").AddComponent<EventTrigger>();
            speed.pointerDown.AddListener(() => Call("SpeedIncrease", "OnPointerDown"));
            speed.pointerUp.AddListener(() => Call("SpeedIncrease", "OnPointerUp"));

            // Public instance fields still null get a blank Sprite, a new GameObject, or a new
            // object carrying a component of the field's type, each named script.field. Fields of
            // other types are left as they are.
            foreach (var script in scripts.Values)
            {
                foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    var name = script.GetType().Name + "." + field.Name;
                    if (field.GetValue(script) != null)
                    {
                        continue;
                    }
                    if (field.FieldType == typeof(Sprite))
                    {
                        field.SetValue(script, new Sprite { name = name });
                    }
                    else if (field.FieldType == typeof(GameObject))
                    {
                        field.SetValue(script, new GameObject(name));
                    }
                    else if (typeof(Component).IsAssignableFrom(field.FieldType))
                    {
                        field.SetValue(script, new GameObject(name).AddComponent(field.FieldType));
                    }
                }
            }
        }

        // One object, named after the first field, set into every listed field of the level's scripts;
        // null when none of those scripts is in the level.
        static GameObject Share(params string[] fields)
        {
            GameObject shared = null;
            foreach (var field in fields)
            {
                // "TemperatureBar2.temperatureBar2" gives the script TemperatureBar2 and its field
                // temperatureBar2.
                var parts = field.Split('.');
                if (!scripts.TryGetValue(parts[0], out var script))
                {
                    continue;
                }
                var info = script.GetType().GetField(parts[1]);
                // The object is made only when the first present script is met, yet it takes the
                // first listed field's name even if that script is absent.
                shared ??= new GameObject(fields[0]);
                // A field whose type is already on the object reuses that component, so two fields
                // of one type share it.
                info.SetValue(script, shared.GetComponent(info.FieldType) ?? shared.AddComponent(info.FieldType));
            }
            return shared;
        }

        /// <summary>
        /// A second Click on the same target adds a second listener to its one Button.
        /// </summary>
        static void Click(GameObject target, string script, string method)
        {
            if (target != null)
            {
                var button = target.GetComponent<Button>() ?? target.AddComponent<Button>();
                button.onClick.AddListener(() => Call(script, method));
            }
        }

        static void Call(string script, string method, params object[] args)
        {
            // Finds the public method by name on each call and passes args as given, so
            // Call("hydroProwerControlPanel", "turbine2State", true) runs turbine2State(true).
            // Exceptions arrive wrapped in TargetInvocationException.
            scripts[script].GetType().GetMethod(method).Invoke(scripts[script], args);
        }
    }
}
