/*
 * Turns a press into the shared Organizer.Jump flag: while held, the flag is true and the sprite
 * is black, and on release both revert to false and white.
 */
using UnityEngine;

[System.Serializable]
public class btn4 : MonoBehaviour
{
    public UISprite spr;
    public float tParam;

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            spr.color = Color.black;
            Organizer.Jump = true;
        }
        else
        {
            Organizer.Jump = false;
            spr.color = Color.white;
        }
    }
}
