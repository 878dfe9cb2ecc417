/*
 * While visible, eases Pusty toward the direction from Org.PozYou to this object. It copies
 * Pusty's z angle to LaserTlow only when the angle is above 180 and below 360 degrees.
 */
using UnityEngine;

public class LaserStrL : MonoBehaviour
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

        Pusty.localRotation = Quaternion.Slerp(Pusty.localRotation, rot, Time.deltaTime * 1);

        // Unity reports Euler angles from 0 to 360, so this window covers the side that LaserStr's
        // 0 to 130 check leaves out; for example, a turn of -45 reads as 315 and is accepted.
        if(Pusty.localEulerAngles.z < 360)
            if(Pusty.localEulerAngles.z > 180){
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
