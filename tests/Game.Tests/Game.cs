using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Example;
using UnityEngine;
using Xunit;

// The game and the stand-in keep their state in statics, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    // Starts the game afresh for a test, as a new run of the start would, and plays it through
    // example/'s player.
    public static class Game
    {
        static StringWriter output;
        static int step;
        static float left;
        // Every static of the game and of the stand-in, as it is before the game first runs.
        static List<(FieldInfo, object)> first = Statics();

        static List<(FieldInfo, object)> Statics()
        {
            var found = new List<(FieldInfo, object)>();
            foreach (var type in typeof(StateManager).Assembly.GetTypes().Concat(typeof(Engine).Assembly.GetTypes()))
            {
                if (!type.ContainsGenericParameters)
                {
                    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                    foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!field.IsLiteral && !field.IsInitOnly)
                        {
                            found.Add((field, field.GetValue(null)));
                        }
                    }
                }
            }
            return found;
        }

        public static void New(string level = "scene1")
        {
            foreach (var (field, value) in first)
            {
                field.SetValue(null, value);
            }
            step = 0;
            left = 0;
            output = new StringWriter();
            Console.SetOut(output);
            Player.Start(level);
        }

        // Runs the player's commands and returns what they printed.
        public static string Do(params string[] commands)
        {
            var from = output.GetStringBuilder().Length;
            foreach (var command in commands)
            {
                Player.Run(command);
            }
            return output.ToString().Substring(from);
        }

        public static string Look()
        {
            return Player.Look();
        }

        // The line that `look` prints for an object, or null while it doesn't show.
        public static string Shown(string name)
        {
            return Look().Split('\n').FirstOrDefault(line => line == name || line.StartsWith(name + "  "));
        }

        public static bool Playing(string name)
        {
            return Look().Contains("playing " + name + "\n");
        }

        // A public field of the script on the object named after it.
        public static object Field(string script, string field)
        {
            var part = Engine.Find(script).GetComponent<MonoBehaviour>();
            return part.GetType().GetField(field).GetValue(part);
        }

        // scene1's tutorial as a player goes through it, then Play.
        public static void Tutorial()
        {
            Do("wait 0.1", "click ImageManager.next", "wait 0.1", "click ImageManager.next", "wait 0.1",
                "click hydroBackgroundChange.turbine1", "click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 0.1",
                "click ImageManager.next", "wait 0.1",
                "click hydroBackgroundChange.turbine1", "click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 0.1",
                "click ImageManager.next", "wait 0.1", "click PanelManager.playlevel", "wait 0.1");
        }

        // scene3's tutorial, then Play.
        public static void Tutorial3()
        {
            Do("wait 0.1", "click ImageManager.next", "wait 0.1", "click ImageManager.next", "wait 0.1",
                "click ImageManager.next", "wait 0.1", "click PanelManager.playlevel", "wait 0.1");
        }
    
        // A way through scene1 to its win, from just after Play: more power as the town grows, coal
        // bought when it runs low, and the hydro turbine 1 off at night to save water.
        static string[] scene1Plan =
        {
            "click hydroBackgroundChange.turbine2", "click hydroBackgroundChange.turbine3", "wait 31",
            "click coalthermoelectricUnlock.unlockCoal", "wait 0.1", "click thermoBackgroundChange.turbine1", "wait 75",
            "click BuyCoal.buyCoal", "wait 74",
            "click hydroBackgroundChange.turbine1", "wait 27",
            "click BuyCoal.buyCoal", "wait 23",
            "click hydroBackgroundChange.turbine1", "wait 55",
            "click thermoBackgroundChange.turbine2", "click thermoBackgroundChange.turbine3", "wait 10",
            "click BuyCoal.buyCoal", "wait 52",
            "click BuyCoal.buyCoal", "wait 53",
            "click thermoBackgroundChange.turbine2", "click thermoBackgroundChange.turbine3", "wait 90",
        };

        // Plays on along the plan for that many seconds.
        public static void PlayScene1(float seconds)
        {
            while (seconds > 0 && step < scene1Plan.Length)
            {
                var command = scene1Plan[step];
                if (!command.StartsWith("wait "))
                {
                    Do(command);
                    step++;
                    continue;
                }
                if (left == 0)
                {
                    left = float.Parse(command.Substring(5), CultureInfo.InvariantCulture);
                }
                var time = Math.Min(left, seconds);
                Do(FormattableString.Invariant($"wait {time}"));
                left -= time;
                seconds -= time;
                if (left == 0)
                {
                    step++;
                }
            }
        }
    }
}
