/*
 * Raises a static flag when load production stays below 100 percent after the first second, and
 * clears it when production recovers or the level is won.
 */
using UnityEngine;
using Assets.Code.Scripts;
using Assets.Code.Interfaces;
using Assets.Code.States;

public class GridState : MonoBehaviour
{

    decimal timeCounter = 0;
    public static int i;

    // Update is called once per frame
    void Update()
    {
        if (Time.timeSinceLevelLoad > 1 && PlayLevel1.percentageLoadProductionint < 100 && i == 0)
        {
            // Several calls may be queued before the first one fires; each rechecks the
            // percentage.
            Invoke("backup", 0.1f);
        }
        if (PlayLevel1.percentageLoadProductionint >= 100)
        {
            i = 0;
        }

        if (StateManager.activeState is WonLevel1)
        {
            i = 0;
        }
    }


    void backup()
    {
        if (PlayLevel1.percentageLoadProductionint < 100)
        {
            i = 1;
        }
    }




}
