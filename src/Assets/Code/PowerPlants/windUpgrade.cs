/*
 * Lets the player buy wind turbines during play. Each one adds capacity to installedWindPower and
 * costs money, up to eight turbines.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.States;
using Assets.Code.PowerPlants;

namespace Assets.Code.PowerPlants
{
    public class windUpgrade : MonoBehaviour
    {
        public Image Background1;
        
       
        public static bool mouseDown;

        public Button upgrade;


        public AudioSource building;

        private int upgradecost;
        private int upgradepower;
        public static int turbinesnumber;

       
        void Start()
        {
            // Each purchase costs 900 and adds 3 capacity, so eight turbines give 24 capacity for
            // a total of 7200.
            upgradecost = 900;
            upgradepower = 3;
            turbinesnumber = 0;
          

        }

        
        void Update()
        {
            if (turbinesnumber == 8)
            {
                upgrade.interactable = false;
            }
           

        }

        // when user clicks UPGRADE
        public void OnClick()
        {
           
            // Enough money, the play state and the eight-turbine cap must all hold; otherwise the
            // click does nothing.
            if (Money.money >= upgradecost  &&  StateManager.activeState is PlayState && turbinesnumber < 8)
            {
                building.Play();
                installedWindPower.windInstalledPower += upgradepower;
                Money.money -= upgradecost;
                turbinesnumber ++ ;
               
            }
           
        }





    }
}
