/*
 * Keeps the static page counter t that StorylineText reads; Start resets it to 1, and each OnClick
 * adds one.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Interfaces
{
    public class TextManager : MonoBehaviour
    {
        public static int t;
        public Button next;
        void Start()
        {
            t = 1;
        }
        public void OnClick()
        {
            t++;
            Debug.Log("123");
        }

    }
}
