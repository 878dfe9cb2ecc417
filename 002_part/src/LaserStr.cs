/*
 * While the object is on camera, turns Pusty toward the direction from Org.PozYou to this object.
 * It then copies Pusty's z angle onto LaserTlow, but only when that angle lies strictly between 0
 * and 130 degrees.
 */
using UnityEngine;

public class LaserStr : MonoBehaviour
{
    public Transform LaserTlow;
    public bool widzialny;
    public Transform trans;
    public Transform Pusty;


    public void Awake() {
        trans = transform;
    } // end function Awake



    public void Update () {
        bool tru = true;
        if(widzialny == tru)
            Move();
    }

    public void Move() {
        Vector3 target = new Vector3(trans.position.x, trans.position.y, 0) - Org.PozYou;
        target.z = 360;
        Quaternion rot = Quaternion.LookRotation(target, new Vector3(0, 0, 1));

        // A Slerp factor of deltaTime eases the helper a little each frame instead of snapping it
        // into place. Outside the range, LaserTlow keeps its last accepted angle.
        Pusty.localRotation = Quaternion.Slerp(Pusty.localRotation, rot, Time.deltaTime * 1);

        if(Pusty.localEulerAngles.z > 0)
            if(Pusty.localEulerAngles.z < 130){
                float tru2 = Pusty.localEulerAngles.z;
                Vector3 angles = LaserTlow.localEulerAngles;
                angles.z = tru2;
                LaserTlow.localEulerAngles = angles;

            }
    }

    public void OnBecameInvisible () {
        widzialny = false;
    }

    public void OnBecameVisible () {
        widzialny = true;
    }
}
