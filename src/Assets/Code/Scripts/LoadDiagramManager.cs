/*
 * Turns the raw load-curve value for the current even-tenth game time into the static loadDiagram.
 * The value is scaled by 10 and rounded. In scene1 the formula depends on Level1_Stages.stage, and
 * stages 1 and 3 each start a timed routine that grows an offset (z or x) added to the load. k
 * makes each routine start only once. If the time key is missing from the curve, nothing updates
 * that frame.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.Scripts
{
    public class LoadDiagramManager : MonoBehaviour
    {
        public static float loadDiagram;
        /// <summary>
        /// Set to 1 in scene1 stage 0 and to 3 in scene3; nothing in this class reads it.
        /// </summary>
        public static int i = 1;
        float rawenergyLoad;
        /// <summary>
        /// Tick counter shared by both increase routines and never reset, so load_increase3 starts
        /// where load_increase1 stopped.
        /// </summary>
        public int j = 0;
        public int k = 0;
        public float z = 0;
        public float x = 0;

        // Update is called once per frame

        public void Update()
        {
            // Keyed by gametimeDecimalpairs, so only even tenths of an hour are looked up.
            if (LoadDiagram.diagramaCarga.TryGetValue(TimeManager.gametimeDecimalpairs, out rawenergyLoad))
            {
                if (SceneManager.GetActiveScene().name == "scene1")
                {
                    if (Level1_Stages.stage == 0)
                    {
                        // Example: raw 3.0 gives 3.0 / 2 - 0.85 = 0.65, which becomes 6.5 after
                        // the scaling below.
                        loadDiagram = (rawenergyLoad / 2) - 0.85f;
                        i = 1;


                    }
                    else if (Level1_Stages.stage == 1)
                    {
                        loadDiagram = (rawenergyLoad / 2) - 0.85f + z;


                    }
                    else if (Level1_Stages.stage == 2)
                    {
                        loadDiagram = (rawenergyLoad / 1.5f) - 0.8f;

                    }
                    else if (Level1_Stages.stage == 3)
                    {
                        loadDiagram = (rawenergyLoad / 1.5f) - 0.8f + x;

                    }
                }
                else
                {
                    if (SceneManager.GetActiveScene().name == "scene3")
                    {
                        loadDiagram = (rawenergyLoad) - 2.3f;
                        i = 3;


                    }
                }


                if (SceneManager.GetActiveScene().name == "scene1")
                {
                    if (Level1_Stages.stage == 1 && k == 0)
                    {

                        // First tick comes after 15 seconds and then one every second; k = 1 stops
                        // this block from stacking more repeats.
                        InvokeRepeating("load_increase1", 15, 1);
                        k = 1;
                    }

                    if (Level1_Stages.stage == 3 && k == 1)
                    {

                        InvokeRepeating("load_increase3", 15, 1);
                        k = 2;
                    }
                }


                // Example: 0.6537 becomes 6.537 and is rounded to 6.5.
                loadDiagram = loadDiagram * 10;
                loadDiagram = (float)Math.Round(loadDiagram, 1);
            }
        }
        void load_increase1()
        {
            // Ten ticks add 0.4 in total, which is +4.0 on loadDiagram after scaling.
            z = z + (0.04f);
            j = j + 1;
            if (j >= 10)
            {
                CancelInvoke("load_increase1");
            }
        }
        void load_increase3()
        {
            // If load_increase1 finished, j starts at 10, so this runs ten ticks, adding 0.3 (+3.0
            // after scaling).
            x = x + (0.03f);
            j = j + 1;
            if (j >= 20)
            {
                CancelInvoke("load_increase3");
            }
        }
    }
}
