/*
 * Mirror of LaserStr for a barrel on the other side. It aims the helper Pusty at Org.PozYou while
 * on screen and passes Pusty's z angle to LaserTlow only when it lies between 180 and 360 degrees.
 */
using UnityEngine;

[System.Serializable]
public class LaserStrL : MonoBehaviour {

public Transform LaserTlow;

	public bool widzialny;
	public Transform trans;
	public Transform Pusty;
	// Use this for initialization
	public virtual void  Awake (){
		trans = transform;
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
if(widzialny){
		Move();
}
	}

		 public virtual void  Move (){
			
		
  // Depth is dropped and z forced to 360, so only the x/y offset from the player tilts the look
  // direction.
  Vector3 relativePos = new Vector3(trans.position.x, trans.position.y, 0) - Org.PozYou;
   relativePos.z = 360 ;

   Quaternion lookAtRotation =  Quaternion.LookRotation (relativePos, new Vector3 (0, 0, 1));
// The slerp factor Time.deltaTime turns Pusty roughly 1.7% of the remaining angle per frame at 60
// fps.
Pusty.localRotation = Quaternion.Slerp(Pusty.localRotation, lookAtRotation, Time.deltaTime * 1);
if (Pusty.localEulerAngles.z < 360){
if (Pusty.localEulerAngles.z > 180){
LaserTlow.locRotEulZ( Pusty.localEulerAngles.z);	
}
}

	}

	public virtual void  OnBecameInvisible (){
		widzialny = false;
	}
	
	public virtual void  OnBecameVisible (){
		widzialny = true;
	}
}
