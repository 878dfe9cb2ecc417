/*
 * Turns a press into the shared Organizer.Fire flag: while held, the flag is true and the sprite
 * is black, and on release both revert.
 */
using UnityEngine;

[System.Serializable]
public class btn3 : MonoBehaviour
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
            spr.color = Color.black;
            Organizer.Fire = true;
        }
        else
        {
            Organizer.Fire = false;
            spr.color = Color.white;
        }
    }
}
