/*
 * Fills the on-screen text on each GUI event while the level is in BeginState or PlayState: the
 * clock, produced energy, load, and solar and wind output. Minutes are counted locally rather than
 * read from a clock. When TimeManager2.gametime1 reaches clockhourIndex, the minute resets, a
 * repeating invoke starts adding 10 about every 1.667 seconds, and the index moves to the next
 * hour. The production-to-load percentage is published in the static percentageLoadProductionint.
 */
using Assets.Code.PowerPlants;
using Assets.Code.Scripts;
using Assets.Code.States;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Code.Interfaces
{
    /// <summary>
    /// Allows to collect accumulated informtion gathered from all renewable energy plants and to show it on the screen.
    /// </summary>
    public class PlayLevel1 : MonoBehaviour
    {
        public Text energyProduction;
        public Text solarProduction;
        public Text windProduction;
        public Text powerInstalledSolar;
        public Text powerInstalledWind;
        public Text energyLoad;
        public Text gametimeHours;
        public Text percentageLoadProduction;
        /// <summary>
        /// Written on every GUI event in BeginState or PlayState; in other states it keeps its last
        /// value.
        /// </summary>
        public static int percentageLoadProductionint;

        public static int total1 = 0;

        /// <summary>
        /// The TimeManager2.gametime1 hour at which the minute counter next restarts.
        /// </summary>
        public int clockhourIndex;
        public int minute;//(minutes shown next to the TimeManager.cs gametime hour, increased in steps of 10)
        private int minuteControl = 1;


        public int MinuteControl
        {
            get { return minuteControl; }
            private set { minuteControl = value; }
        }


        public void Start()
        {
            // Sets the first hour boundary to wait for: 8 in scene1, 2 in scene3. Other scenes
            // keep the inspector value.
            if (SceneManager.GetActiveScene().name == "scene1") clockhourIndex = 8;
            if (SceneManager.GetActiveScene().name == "scene3") clockhourIndex = 2;

        }
        /// <summary>
        /// Allows to set the screen resolution and reset player prefs
        /// </summary>
        public void Awake()
        {
            // Clears every stored PlayerPrefs key, including Muted, which Sound_On_Off reads. It
            // then requests a 366x768 windowed screen.
            PlayerPrefs.DeleteAll();
            Screen.SetResolution(366, 768, false);
        }

        /// <summary>
        /// Allows to separete and get acumulated value from a dayle basis and show it on the screen of the game.
        /// </summary>
        public void OnGUI()
        {
            if(StateManager.activeState is PlayState || StateManager.activeState is BeginState)
            {
                if (TimeManager2.gametime1 == clockhourIndex)
                {
                    minute = 0;
                    CancelInvoke("MinutesIncrease");
                    // CancelInvoke runs first so two repeating invokes never stack and double the
                    // minute rate.
                    InvokeRepeating("MinutesIncrease", 1.67f, 1.667f);
                    clockhourIndex++;
                    // At hour 24 the index becomes 25 and is then set back to 1.
                    if (TimeManager2.gametime1 == 24) clockhourIndex = 1;
                }
                // A zero minute would print as a single 0, so a second 0 is appended, and hours
                // under 10 get a leading zero. Hour 9 with minute 30 gives 09H30; hour 14 with
                // minute 0 gives 14H00.
                if (TimeManager.gametime < 10) gametimeHours.text = "0" + TimeManager.gametime.ToString() + "H" + (minute != 0 ? minute.ToString() : minute.ToString() + "0");
                else gametimeHours.text = TimeManager.gametime.ToString() + "H" + (minute != 0 ? minute.ToString() : minute.ToString() + "0");
                energyProduction.text = EnergyProductionManager.producedEnergy.ToString();
                energyLoad.text = LoadDiagramManager.loadDiagram.ToString();
                // Hydrogen output counts as production. With 45 produced, 5 from hydrogen and a
                // load of 80, (50/80)*100 = 62.5, which rounds up to 63.
                percentageLoadProductionint = (int)System.Math.Ceiling(((EnergyProductionManager.producedEnergy + Hydrogen.hydrogenprod)/ LoadDiagramManager.loadDiagram) * 100);// Valor referente à Energia produzida = carga Diagram
                


                // The solar line is hidden whenever no solar power is installed, although its text
                // is still updated.
                if(installedSolarPower.solarInstalledPower == 0) solarProduction.enabled = false;
                else solarProduction.enabled = true;
                solarProduction.text = RenewableProductionManager.producedSolar.ToString();
                // Wind output is written and shown or hidden only in scene3 and scene4. In other
                // scenes windProduction keeps its scene-saved text and visibility.
                if (SceneManager.GetActiveScene().name == "scene3" || SceneManager.GetActiveScene().name == "scene4")
                {
                    solarProduction.text = RenewableProductionManager.producedSolar.ToString();
                    windProduction.text = RenewableProductionManager.producedWind.ToString();
                    if (installedSolarPower.solarInstalledPower == 0) solarProduction.enabled = false;
                    else solarProduction.enabled = true;
                    if (installedWindPower.windInstalledPower == 0) windProduction.enabled = false;
                    else windProduction.enabled = true;
                }
            }
        }
        /// <summary>
        /// Adds 10 to the minute value shown next to the TimeManager.cs gametime hour.
        /// </summary>
        public void MinutesIncrease()
        {
            // The minute keeps growing until OnGUI resets it to 0 at the next hour boundary.
            minute += 10;
        }





    }
}
