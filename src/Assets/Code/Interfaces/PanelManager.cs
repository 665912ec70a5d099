/*
 * Shows and hides the level's UI panels according to StateManager.activeState, and records button
 * presses in static flags. OnGUI re-evaluates the panels on every GUI event. The three click
 * handlers only set next, restart or play to 1 and never clear them.
 */
using Assets.Code.States;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Code.Interfaces
{
    /// <summary>
    /// Responsible managing UI panels rendered canvases and wich info appear on the screen.
    /// </summary>
    public class PanelManager : MonoBehaviour
    {
        public Image won_panel;
        public Image lost_panel;
        /// <summary>
        /// These are static, so the values are shared by all instances and survive scene loads.
        /// Nothing here sets them back to 0.
        /// </summary>
        public static int next = 0;
        public static int restart = 0;
        public static int play = 0;
        public Image playlevel;
        public Image nextlevel;
        public Image restart_level;
        public Image end_levels;
        /// <summary>
        /// Every panel starts hidden, so none shows before OnGUI has checked the state.
        /// </summary>
        private void Start()
        {
            playlevel.enabled = false;
            won_panel.enabled = false;
            lost_panel.enabled = false;
            nextlevel.enabled = false;
            restart_level.enabled = false;
            end_levels.enabled = false;
        }
        /// <summary>
        /// Panel managing by state.
        /// </summary>
        public void OnGUI()
        {
                // The play button appears in BeginState once TextManager.t reaches 5, or 4 in
                // scene3. In every other case it is hidden.
                if ((StateManager.activeState is BeginState && TextManager.t == 5 && SceneManager.GetActiveScene().name != "scene3" )
                || (StateManager.activeState is BeginState && TextManager.t == 4 && SceneManager.GetActiveScene().name == "scene3"))
                {
                    playlevel.enabled = true;
                }
                else
                {
                    playlevel.enabled = false;
                }
               
                if (StateManager.activeState is WonLevel1)
                {
                    won_panel.enabled = true;
                    nextlevel.enabled = true;
                    // In scene3, once next is 1, the win panel and next button are swapped for the
                    // end-of-game panel. In other scenes next does not change these panels.
                    if ((SceneManager.GetActiveScene().name == "scene3") && next == 1)
                    {
                        won_panel.enabled = false;
                        nextlevel.enabled = false;
                        end_levels.enabled = true;
                    }

                }

                // The won and lost panels are only ever enabled in OnGUI; only Start hides them.
                if (StateManager.activeState is LostState)
                {
                    lost_panel.enabled = true;
                    restart_level.enabled = true;
                }
            
        }
        /// <summary>
        /// Requests the next level/scene.
        /// </summary>
        public void OnClick()
        {
            next = 1;
        }

        /// <summary>
        /// Restarts current level/scene of panels appearing on screen.
        /// </summary>
        public void OnClick2()
        {
            restart = 1;
        }
        /// <summary>
        /// Requests that the level starts playing.
        /// </summary>
        public void OnClick3()
        {
            play = 1;
        }
    }
}
