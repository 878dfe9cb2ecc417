/*
 * Eases local x toward przesuniecie, mirrored by Organizer.LudekWPrawo, while Organizer.idzie is
 * nonzero, and back to the local origin at half rate when it is zero.
 */
using UnityEngine;

[System.Serializable]
public class smKamera : MonoBehaviour {
	
	public Transform trans;
	public float damping;
	public float przesuniecie;
	
	public smKamera ()
	{
		damping = 1;
		przesuniecie = 1;
	}
	
	void Start () {
		trans = gameObject.transform;
	}
	
	void FixedUpdate () {
		// With damping 1 and a 0.02 s fixed step, the gap closes 2% per step, or 1% when idle.
		if (Organizer.idzie != 0 && Organizer.LudekWPrawo)
			trans.localPosition = Vector3.Lerp(trans.localPosition, new Vector3(przesuniecie, trans.localPosition.y, trans.localPosition.z), damping * Time.deltaTime);
		else if (Organizer.idzie != 0 && !Organizer.LudekWPrawo)
			trans.localPosition = Vector3.Lerp(trans.localPosition, new Vector3(-przesuniecie, trans.localPosition.y, trans.localPosition.z), damping * Time.deltaTime);
		else if (Organizer.idzie == 0)
			trans.localPosition = Vector3.Lerp(trans.localPosition, Vector3.zero, damping / 2 * Time.deltaTime);
	}
}
