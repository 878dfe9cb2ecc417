/*
 * Each physics step eases the object's x toward the shared static varX, leaving y and z unchanged,
 * at a rate set by `damp`.
 */
using UnityEngine;
public class kameraKont : MonoBehaviour {
	public static float varX = 0.1f;
	public float damp = 1f;
	public Transform trans;

	public void Start () {
		trans = gameObject.transform;
	}
	
	public void FixedUpdate () {
		trans.position = Vector3.Lerp(trans.position, new Vector3(varX, trans.position.y, trans.position.z),(damp* Time.deltaTime));
		print ("varX" + varX);
	}
}
