// The start: builds scene1 and reads a player's commands, one a line, until its input ends.
using System.Globalization;
using Assets.Code.Interfaces;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    public static class Player
    {
        /// <summary>
        /// Seconds per frame, so wait 1 runs 50 calls of Engine.Frame.
        /// </summary>
        const float frame = 0.02f;

        public static void Main()
        {
            Start("scene1");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Run(line);
            }
        }

        public static void Start(string level)
        {
            // Register must come before Load, which calls the builder stored under the level's
            // name. Calling it again only replaces the same two entries.
            Levels.Register();
            Engine.Load(level);
        }

        public static void Run(string line)
        {
            // Splits into at most two parts, so a name keeps any inner spaces. An empty line gives
            // the command "", which does nothing.
            var words = line.Trim().Split(' ', 2, StringSplitOptions.TrimEntries);
            var name = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "click":
                    Click(name);
                    break;
                case "press":
                case "release":
                    Point(name, words[0] == "press");
                    break;
                case "wait":
                    // Seconds are rounded to whole frames: 1 gives 50 and 0.001 gives 0. Frames
                    // pass scaled time, so while timeScale is 0, Update and OnGUI still run but no
                    // invoke comes due.
                    for (var n = (int)Math.Round(float.Parse(name, CultureInfo.InvariantCulture) / frame); n > 0; n--)
                    {
                        Engine.Frame(frame);
                    }
                    break;
                case "look":
                    Console.Write(Look());
                    break;
                case "":
                    break;
                default:
                    Console.WriteLine("commands: click NAME, press NAME, release NAME, wait SECONDS, look");
                    break;
            }
        }

        // A click hits an active object whose own Image, if it has one, is enabled.
        static GameObject Hit(string name)
        {
            var target = Engine.Find(name);
            var image = target?.GetComponent<Image>();
            // A missing object is reported and the null target returned, so callers do nothing
            // more.
            if (target == null)
            {
                Console.WriteLine("there is no " + name);
            }
            else if (!target.activeSelf || (image != null && !image.enabled))
            {
                Console.WriteLine(name + " is hidden");
                return null;
            }
            return target;
        }

        static void Click(string name)
        {
            var target = Hit(name);
            var button = target?.GetComponent<Button>();
            var toggle = target?.GetComponent<Toggle>();
            // An object with a Button acts as a button even if it also has a Toggle, and a Button
            // that is not interactable blocks the click.
            if (button != null && !button.interactable)
            {
                Console.WriteLine(name + " can't be clicked now");
            }
            else if (button != null)
            {
                button.onClick.Invoke();
            }
            else if (toggle != null)
            {
                // Setting isOn fires the listeners Levels added. Turning
                // hydroBackgroundChange.turbine2 on runs turbine2State(true), then
                // hydroChangeBackground.
                toggle.isOn = !toggle.isOn;
            }
            else if (target != null)
            {
                Console.WriteLine(name + " has nothing to click");
            }
        }

        static void Point(string name, bool down)
        {
            // A missing or hidden object, or one without an EventTrigger, does nothing.
            var trigger = Hit(name)?.GetComponent<EventTrigger>();
            (down ? trigger?.pointerDown : trigger?.pointerUp)?.Invoke();
        }

        public static string Look()
        {
            var screen = new StringWriter(CultureInfo.InvariantCulture);
            // The state name is blank while StateManager.activeState is null.
            screen.WriteLine($"{StateManager.activeState?.GetType().Name}  screen {Screen.width}x{Screen.height}  volume {AudioListener.volume}");
            foreach (var shown in Engine.Objects)
            {
                var image = shown.GetComponent<Image>();
                var text = shown.GetComponent<Text>();
                // Sources are reported before the visibility check, so sounds of hidden objects
                // are still listed.
                if (shown.GetComponent<AudioSource>()?.isPlaying == true)
                {
                    screen.WriteLine("playing " + shown.name);
                }
                // Only active objects with an enabled Image or Text get a line, in creation order.
                if (!shown.activeSelf || (image?.enabled != true && text?.enabled != true))
                {
                    continue;
                }
                screen.Write(shown.name);
                if (image?.sprite != null)
                {
                    screen.Write("  sprite " + image.sprite.name);
                }
                if (image != null)
                {
                    // Fill is printed for any Image, even a disabled one beside an enabled Text.
                    screen.Write($"  fill {image.fillAmount:0.###}");
                }
                // Colour, position and turn appear only when they differ from white and zero.
                if (image != null && !image.color.Equals(Color.white))
                {
                    screen.Write("  colour " + image.color);
                }
                if (!shown.transform.localPosition.Equals(default(Vector3)))
                {
                    screen.Write("  at " + shown.transform.localPosition);
                }
                if (!shown.transform.eulerAngles.Equals(default(Vector3)))
                {
                    screen.Write("  turned " + shown.transform.eulerAngles);
                }
                if (text?.enabled == true)
                {
                    // Newlines are escaped so each object stays on one line.
                    screen.Write($"  \"{text.text.Replace("\n", "\\n")}\"");
                }
                screen.WriteLine();
            }
            return screen.ToString();
        }
    }
}
