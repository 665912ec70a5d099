/*
 * Moves a static stage counter through a fixed daily sequence in scene1 as the game clock reaches
 * set hours: 0 to 1 at 17.0, 1 to 2 at 8, and 2 to 3 at 17 again. LoadDiagramManager reads the
 * stage to pick its load formula.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

namespace Assets.Code.Scripts
{ 
    public class Level1_Stages : MonoBehaviour
    {
        public static int stage;
        // Use this for initialization
        void Start()
        {
            // Resetting the shared static here makes a scene reload restart the sequence.
            stage = 0;
        }

        // Update is called once per frame
        void Update()
        {

            if (SceneManager.GetActiveScene().name == "scene1")
            {
                 // Exact decimal equality works because the clock is rounded to one decimal, and
                 // the stage guard keeps each step firing once and in order.
                 if (TimeManager.gametimeDecimal == 17.0M && stage == 0)
                {
                    stage = 1;
                        }
                else
                {
                    if (TimeManager.gametimeDecimal == 8 && stage == 1)
                         {
                        stage = 2;
                    }
                          
                       else
                {
                    if (TimeManager.gametimeDecimal == 17 && stage == 2)
                     {
                        stage = 3;
                    }


                }
            }

            }
        }

    }
}
