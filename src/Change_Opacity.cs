/*
 * Sets the attached Image's alpha to 1 at start.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Scripts;

public class Change_Opacity : MonoBehaviour
{
    private Image image;
    // Use this for initialization
    void Start()
    {
        image = GetComponent<Image>();
        // Color is a struct, so it is copied, edited and assigned back.
        Color imagecolor = image.color;
        imagecolor.a = 1;
        image.color = imagecolor;
    }
}
