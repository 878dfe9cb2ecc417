/*
 * Turns this object each frame to match the side reported by yosS.mOnRight.
 */
using UnityEngine;

public class nogiKont : MonoBehaviour
{
    public You yosS;

    public Transform trans;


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
        if (yosS.mOnRight == true)
        {
            int rot = 0;
            Quaternion localRotation = trans.localRotation;
            float componentRef0;
            // Writes 0 straight into the y component of the local rotation quaternion and leaves
            // x, z and w as they were. The else branch writes 180 the same way. The rotation is
            // set every frame, not only when the side changes.
            localRotation.y = componentRef0 = rot;
            Quaternion componentRef1;
            trans.localRotation = componentRef1 = localRotation;
        }
        else
        {
            int rot2 = 180;
            Quaternion localRotation2 = trans.localRotation;
            float componentRef2;
            localRotation2.y = componentRef2 = rot2;
            Quaternion componentRef3;
            trans.localRotation = componentRef3 = localRotation2;
        }
    }

    public virtual void Main()
    {
    }
}
