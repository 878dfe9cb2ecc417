/*
 * Each physics step, eases this object's x toward the shared static varX, keeping y and z, and
 * logs varX.
 */
using UnityEngine;

[System.Serializable]
public class kameraKont : MonoBehaviour
{
	public float damp=1;
	public Transform trans;
	public static float varX= 0.1f;

	public virtual void Start()
	{
		
		trans = gameObject.transform; 

	}

	public virtual void FixedUpdate()
	{
		trans.position = Vector3.Lerp(trans.position, new Vector3(varX, trans.position.y, trans.position.z) , damp * Time.deltaTime);
		print ("varX" +varX);
	}
}
