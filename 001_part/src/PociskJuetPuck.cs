/*
 * Short-range downward projectile whose range is a timer. skala grows with time and the object
 * deactivates once it reaches 0.2 seconds, while a trigger hit resets it.
 */
using UnityEngine;
[System.Serializable]
public class PociskJuetPuck : MonoBehaviour
{
	public Transform trans;
	public  float speed;
	public GameObject Bomba;
	public GameObject Bomba2;
	public bool daleko;
	public float skala;
 public PociskJuetPuck()
	{
		speed =4f;
	}
 public virtual void Start ()
{
		trans = transform;
		Odliczaj ();
}
 public virtual void Odliczaj ()
{
		skala = 0;
}
 public virtual void  Update ()
{
		trans.Translate(0, -speed * Time.deltaTime, 0);
		skala += 1f * Time.deltaTime;
		if (skala >= 0.2f) {
			gameObject.SetActive (false);
		}
}
 public virtual void  OnTriggerEnter ( Collider  x  )
{
	// Reacts to layers 8 or 17. The target is removed only when JetPuck's distanceS is under 1.4,
	// but any such hit resets the timer.
	if (x.gameObject.layer == 8 && x.gameObject.layer != 16 || x.gameObject.layer == 17) {
				if (JetPuck.instance.distanceS < 1.4f) {
						Org.instance.SoundChrupp ();
						x.gameObject.SetActive (false);
						Org.SpmSkrawki ();
						Org.pozSkr = x.gameObject.transform.position;
				}
				skala = 0;
		}

}
}
