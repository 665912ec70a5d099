/*
 * Keeps the player's money in a static int. Start sets a per-scene starting amount and a repeating
 * reward: 2850 plus 50 every 10 s in scene1, and 0 plus 125 in scene3. OnGUI shows the amount only
 * during PlayState.
 */
using Assets.Code.States;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


 public class Money : MonoBehaviour
{
    public static int money;
    public Text moneystring;
    // Use this for initialization
    void Start()
    {

        if (SceneManager.GetActiveScene().name == "scene1")
        {
            money = 2850;
            // The first reward comes after 10 s and then every 10 s, whatever the state.
            InvokeRepeating("money_reward", 10, 10);
        }
        else
        {
            if (SceneManager.GetActiveScene().name == "scene3")
            {
                money = 0;
                InvokeRepeating("money_reward2", 10, 10);
            }
        }




    }
    void money_reward()
    {
        money += 50;
    }
    void money_reward2()
    {
        money += 125;
    }
    void OnGUI()
    {
        if (StateManager.activeState is PlayState)
        {

            // Outside PlayState the text keeps showing the last value written.
            moneystring.text = money.ToString();
        }
    }

}
