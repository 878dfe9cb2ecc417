/*
 * Gives press feedback by tinting the assigned sprite gray while held down and white again on
 * release.
 */
using UnityEngine;

[System.Serializable]
public class btn1 : MonoBehaviour
{
    public UISprite spr;

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            spr.color = Color.gray;
        }
        else
        {
            spr.color = Color.white;
        }
    }
}
