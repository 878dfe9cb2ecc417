/*
 * Moves the object back and forth along x at 5 units per second, turning around at -1.3 and 1.2.
 */
using UnityEngine;

public class you2 : MonoBehaviour {
public Transform trans;
public bool wPrawo;

public void Start () {
trans = gameObject.transform;
}

public void Update() {
	move();


}
/// <summary>
/// Only velocity.x is replaced, so falling or other y and z motion is kept.
/// </summary>
public void move() {
if ( wPrawo == false)	
	{
	 Vector3 enemyVelocity = GetComponent<Rigidbody>().velocity;             
         enemyVelocity.x = -5;
         GetComponent<Rigidbody>().velocity = enemyVelocity;
	}

	else {
	 Vector3 enemyVelocity2 = GetComponent<Rigidbody>().velocity;             
         enemyVelocity2.x = 5;
         GetComponent<Rigidbody>().velocity = enemyVelocity2;
	}
	

	// The bounds are checked after the velocity is set, so a turn takes effect on the next frame.
	if ( trans.position.x <= -1.3f)
	{wPrawo = true;}
	else if (trans.position.x >= 1.2f)
	 {wPrawo = false;}
}
}
