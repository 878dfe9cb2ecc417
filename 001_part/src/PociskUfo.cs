/*
 * Projectile that travels along its local x axis and deactivates after 0.7 seconds. Targets hit in
 * its first 0.2 seconds also get a Bomba spawned on them, and hitting layer 19 sets off Org's
 * shared bomb effect where the projectile is.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class PociskUfo : MonoBehaviour
{
	public Transform trans;
	public  float speed;
	public GameObject Bomba;
	public GameObject Bomba2;
	public bool daleko;
 public PociskUfo()
	{
		speed =4f;
	}
 public virtual void Start ()
{
		trans = transform;
		StartCoroutine (Odliczaj ());
}
 /// <summary>
 /// daleko stays false for 0.2 s and then true for 0.5 s, after which the object is deactivated.
 /// </summary>
 public virtual IEnumerator  Odliczaj ()
{
		daleko = false;
		yield return new WaitForSeconds (0.2f);
		daleko = true;
		yield return new WaitForSeconds (0.5f);
		gameObject.SetActive (false);
}
 public virtual void  Update ()
{
		trans.Translate(speed * Time.deltaTime, 0, 0);
}
 public virtual void  OnTriggerEnter ( Collider  x  )
{
	if (x.gameObject.layer == 8 && x.gameObject.layer != 16 || x.gameObject.layer == 17) {
				Org.instance.SoundChrupp ();
				x.gameObject.SetActive (false);
				if (!daleko) {
						Instantiate (Bomba, x.transform.position, x.transform.rotation);
				}
				gameObject.SetActive (false);
		} else if (x.gameObject.layer == 19) {
		
		gameObject.SetActive (false);
		// Switching the shared object off before moving it and then back on makes it enable again
		// at the new spot.
		Org.BombCosObj.SetActive(false);
		Org.BombCosObj.transform.position = trans.position;
		Org.BombCosObj.SetActive (true);
		Org.instance.BombCosObjS.start = true;
		Org.Boom3size = 1.1f;
		Org.Boom3Poz = trans.position;
		Org.Boom3 ();
		}
}
}
