/*
 * Drives the city's light overlays from the simulated clock: each frame Update reads GridState.i
 * and either applies the day/night schedule or blacks everything out. The schedule checks
 * TimeManager.gametimeDecimal, the hour of day as a decimal, against an on window and an off
 * window for each light. For the TV station and office lights it also checks the active scene name
 * and Level1_Stages.stage. Each light is an Image whose enabled flag is the only state touched, so
 * whatever one frame sets stays visible until a later frame changes it.
 */
using Assets.Code.Scripts;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Code.Interfaces
{
    /// <summary>
    /// Responsible for managing the lights of the city.
    /// </summary>
    public class Lights_manager : MonoBehaviour
    {
        /// <summary>
        /// Inspector-assigned overlays, one per building group. lights_off writes every one of
        /// them, so each needs an assigned Image.
        /// </summary>
        public Image street_lights;
        public Image public_facilities_lights;
        public Image houses1_lights1;
        public Image houses1_lights2;
        public Image houses1_lights3;
        public Image houses2_lights1;
        public Image houses2_lights2;
        public Image houses2_lights3;
        public Image TV_station_lights;
        public Image offices1_lights1;
        public Image offices1_lights2;
        public Image offices1_lights3;
        public Image offices2_lights1;
        public Image offices2_lights2;
        public Image offices2_lights3;

        /// <summary>
        /// Sets the opening state before the first Update. Only five overlays are set here; the
        /// rest keep their scene-saved enabled state until the schedule or a blackout reaches them.
        /// </summary>
        private void Start()
        {
            street_lights.enabled = true;
            public_facilities_lights.enabled = true;
            houses1_lights1.enabled = true;
            houses1_lights2.enabled = false;
            houses1_lights3.enabled = false;
        }

        private void Update()
        {
            // GridState.i of 0 runs the schedule and 1 forces every light off. Any other value
            // changes nothing, so the lights freeze as they were last set.
            if (GridState.i == 0) lights_manager();
            if (GridState.i == 1) lights_off();
        }
        /// <summary>
        /// Lights are turned on when it's night and vice versa.
        /// </summary>
	    private void lights_manager()
        {
            // Each light has an on test and an off test, both with strict comparisons. At exactly
            // a boundary such as 7.0 neither test fires, and the light keeps its previous state.
            // For example, at 20.0 the street lights are on (above 19) and public facilities are
            // on (above 18.8).
            if (TimeManager.gametimeDecimal < 7.0M || TimeManager.gametimeDecimal > 19.0M)
            {
                street_lights.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 7.0M && TimeManager.gametimeDecimal < 19.0M)
            {
                street_lights.enabled = false;
            }
            if (TimeManager.gametimeDecimal < 7.3M || TimeManager.gametimeDecimal > 18.8M)
            {
                public_facilities_lights.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 7.3M && TimeManager.gametimeDecimal < 18.8M)
            {
                public_facilities_lights.enabled = false;
            }
            // House windows can stay lit past midnight. houses1_lights1 is on before 6.5 or after
            // 23.5, so at 20.0 it is off while houses1_lights2 (on after 19) is lit.
            if (TimeManager.gametimeDecimal < 6.5M || TimeManager.gametimeDecimal > 23.5M)
            {
                houses1_lights1.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 6.5M && TimeManager.gametimeDecimal < 23.5M)
            {
                houses1_lights1.enabled = false;
            }
            if (TimeManager.gametimeDecimal < 0.5M || TimeManager.gametimeDecimal > 19)
            {
                houses1_lights2.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 0.5M && TimeManager.gametimeDecimal < 19)
            {
                houses1_lights2.enabled = false;
            }
            if (TimeManager.gametimeDecimal < 1.5M || TimeManager.gametimeDecimal > 19.8M)
            {
                houses1_lights3.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 1.5M && TimeManager.gametimeDecimal < 19.8M)
            {
                houses1_lights3.enabled = false;
            }
            if (TimeManager.gametimeDecimal < 1.8M || TimeManager.gametimeDecimal > 21)
            {
                houses2_lights1.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 1.8M && TimeManager.gametimeDecimal < 21)
            {
                houses2_lights1.enabled = false;
            }
            if (TimeManager.gametimeDecimal < 0.7M || TimeManager.gametimeDecimal > 19.3M)
            {
                houses2_lights2.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 0.7M && TimeManager.gametimeDecimal < 19.3M)
            {
                houses2_lights2.enabled = false;
            }
            if (TimeManager.gametimeDecimal < 1.2M || TimeManager.gametimeDecimal > 21.3M)
            {
                houses2_lights3.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 1.2M && TimeManager.gametimeDecimal < 21.3M)
            {
                houses2_lights3.enabled = false;
            }
            // In scene3 the TV station and office lights follow the time alone. In scene1 they
            // light only once Level1_Stages.stage reaches 1 for the TV station and offices2, or 2
            // for offices1. In any other scene this method never turns them on.
            if ((TimeManager.gametimeDecimal < 7.5M) && (SceneManager.GetActiveScene().name == "scene3") ||
            (TimeManager.gametimeDecimal > 18.9M) && SceneManager.GetActiveScene().name == "scene3")
            {
                TV_station_lights.enabled = true;
            }
            if ((TimeManager.gametimeDecimal < 7.5M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 1) ||
            (TimeManager.gametimeDecimal > 18.9M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 1))
            {
                TV_station_lights.enabled = true;
            }
            // This off test ignores the scene, so between 7.5 and 18.9 the TV station is dark in
            // every scene.
            if (TimeManager.gametimeDecimal > 7.5M && TimeManager.gametimeDecimal < 18.9M)
            {
                TV_station_lights.enabled = false;
            }
            if ((TimeManager.gametimeDecimal < 0.5M) && (SceneManager.GetActiveScene().name == "scene3") ||
            (TimeManager.gametimeDecimal > 19.5M) && SceneManager.GetActiveScene().name == "scene3")
            {
                offices1_lights1.enabled = true;
            }
            if ((TimeManager.gametimeDecimal < 7.5M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 2) ||
            (TimeManager.gametimeDecimal > 18.9M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 2))
            {
                offices1_lights1.enabled = true;
            }
            // The off test runs after both on tests, so it wins where the windows overlap. In
            // scene1 at 19.0 the light is set on above and then off here, so it ends up lit only
            // after 19.5 or before 0.5.
            if (TimeManager.gametimeDecimal > 0.5M && TimeManager.gametimeDecimal < 19.5M)
            {
                offices1_lights1.enabled = false;
            }
            if ((TimeManager.gametimeDecimal < 0.5M) && (SceneManager.GetActiveScene().name == "scene3") ||
            (TimeManager.gametimeDecimal > 19.5M) && SceneManager.GetActiveScene().name == "scene3")
            {
                offices1_lights2.enabled = true;
            }
            if ((TimeManager.gametimeDecimal < 7.5M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 2) ||
            (TimeManager.gametimeDecimal > 18.9M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 2))
            {
                offices1_lights2.enabled = true;
            }
            // The off window covers 1 to 20, so in scene3 this light comes on only above 20 rather
            // than at 19.5. Between 0.5 and 1 neither test fires, so it stays on until 1.
            if (TimeManager.gametimeDecimal > 1 && TimeManager.gametimeDecimal < 20)
            {
                offices1_lights2.enabled = false;
            }
            if ((TimeManager.gametimeDecimal < 0.5M) && (SceneManager.GetActiveScene().name == "scene3") ||
            (TimeManager.gametimeDecimal > 19.5M) && SceneManager.GetActiveScene().name == "scene3")
            {
                offices1_lights3.enabled = true;
            }
            if ((TimeManager.gametimeDecimal < 7.5M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 2) ||
            (TimeManager.gametimeDecimal > 18.9M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 2))
            {
                offices1_lights3.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 1.7M && TimeManager.gametimeDecimal < 20.5M)
            {
                offices1_lights3.enabled = false;
            }
            if ((TimeManager.gametimeDecimal < 0.5M) && (SceneManager.GetActiveScene().name == "scene3") ||
            (TimeManager.gametimeDecimal > 19.5M) && SceneManager.GetActiveScene().name == "scene3")
            {
                offices2_lights1.enabled = true;
            }
            if ((TimeManager.gametimeDecimal < 7.5M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 1) ||
            (TimeManager.gametimeDecimal > 18.9M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 1))
            {
                offices2_lights1.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 0.3M && TimeManager.gametimeDecimal < 19.3M)
            {
                offices2_lights1.enabled = false;
            }
            if ((TimeManager.gametimeDecimal < 0.5M) && (SceneManager.GetActiveScene().name == "scene3") ||
            (TimeManager.gametimeDecimal > 19.5M) && SceneManager.GetActiveScene().name == "scene3")
            {
                offices2_lights2.enabled = true;
            }
            if ((TimeManager.gametimeDecimal < 7.5M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 1) ||
            (TimeManager.gametimeDecimal > 18.9M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 1))
            {
                offices2_lights2.enabled = true;
            }
            if (TimeManager.gametimeDecimal > 0.8M && TimeManager.gametimeDecimal < 20.1M)
            {
                offices2_lights2.enabled = false;
            }
            if ((TimeManager.gametimeDecimal < 0.5M) && (SceneManager.GetActiveScene().name == "scene3") ||
            (TimeManager.gametimeDecimal > 19.5M) && SceneManager.GetActiveScene().name == "scene3")
            {
                offices2_lights3.enabled = true;
            }
            if ((TimeManager.gametimeDecimal < 7.5M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 1) ||
            (TimeManager.gametimeDecimal > 18.9M) && (SceneManager.GetActiveScene().name == "scene1" && Level1_Stages.stage >= 1))
            {
                offices2_lights3.enabled = true;
            }
            // The off window covers 2 to 21.7, so in both scenes this light is lit only from 21.7
            // until 2. Between 0.5 and 2 it keeps the state it already had.
            if (TimeManager.gametimeDecimal > 2 && TimeManager.gametimeDecimal < 21.7M)
            {
                offices2_lights3.enabled = false;
            }
        }
        /// <summary>
        /// Lights are turned off.
        /// </summary>
        private void lights_off()
        {
            // Runs every frame while GridState.i is 1, so an overlay switched on elsewhere is
            // cleared again on the next frame. Once i returns to 0, the schedule sets each light
            // again from the clock, except at exact boundaries, where the light stays off.
            street_lights.enabled = false;
            public_facilities_lights.enabled = false;
            houses1_lights1.enabled = false;
            houses1_lights2.enabled = false;
            houses1_lights3.enabled = false;
            TV_station_lights.enabled = false;
            offices1_lights1.enabled = false;
            offices1_lights2.enabled = false;
            offices1_lights3.enabled = false;
            offices2_lights1.enabled = false;
            offices2_lights2.enabled = false;
            offices2_lights3.enabled = false;
            houses2_lights1.enabled = false;
            houses2_lights2.enabled = false;
            houses2_lights3.enabled = false;
        }
    }
}
