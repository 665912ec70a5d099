/*
 * Opens a social media profile page in the default browser when OnClick runs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Interfaces
{
    public class Twitter : MonoBehaviour
    {
        public Button twitter;

        public void OnClick()
        {
            Application.OpenURL("https://twitter.com/samplestudio");
        }
}
}
