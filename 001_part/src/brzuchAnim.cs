/*
 * Drives a body-and-legs model from the linked You component every frame. It turns the model to
 * face the side given by mOnRight. It also switches the two Animation components between a queued
 * two-part jump sequence and the walk animations.
 */
using UnityEngine;

[System.Serializable]
public class brzuchAnim : MonoBehaviour
{
    public You yosS;
    public Transform trans;

    public Animation AnimBrzuch;
    public Animation AnimNogi;

    public bool wLocie;

    // Use this for initialization
    public virtual void Start()
    {
        trans = gameObject.transform;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        Move();
    }

    public virtual void Move()
    {
        // The facing is a flip of the local Y rotation between 0 and 180 degrees.
        if (yosS.mOnRight)
        {
            trans.LocRotY(0);
        }
        else
        {
            trans.LocRotY(180);
        }

        // wLocie holds the last JumpWlocie value seen, so each animation set starts once on a
        // change and is not restarted every frame.
        if (yosS.JumpWlocie && !wLocie)
        {
            wLocie = true;
            AnimBrzuch.Play("brzuchSkok");
            AnimBrzuch.PlayQueued("brzuchSkok2");

            AnimNogi.Play("NigiSkok1");
            AnimNogi.PlayQueued("NigiSkok2");
        }
        else if (!yosS.JumpWlocie && wLocie)
        {
            wLocie = false;

            AnimBrzuch.Play("brzuchWalk1");
            AnimNogi.Play("nogiWalk1");
        }
    }
}
