/*
 * Every 0.1 s, shows the current hour's wind factor as a bar fill, skipping updates while the game
 * is paused.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.PowerPlants;

using Assets.Code.Scripts;


public class WindPowerFactor_Bar : MonoBehaviour
{
   
    public Image PowerFactorBar;



    public static float pfactor;
    WindPowerPlant wind;
    // Use this for initialization
    void Start()
    {
        wind = new WindPowerPlant();
        InvokeRepeating("PowerFactor", 0.1f, 0.1f); 
    }

    void PowerFactor()
    {




        // if the game is paused -> do nothing
        if (Time.timeScale == 0)
        {
            return;
        }

        // When the hour is missing, TryGetValue sets pfactor to 0, but the bar keeps its previous
        // fill.
        if (WindPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out pfactor))
        {
            PowerFactorBar.fillAmount = pfactor;
        }




    }
}
