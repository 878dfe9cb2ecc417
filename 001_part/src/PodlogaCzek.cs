/*
 * One-shot floor trigger. When a layer 13 object lands on it, it deactivates itself, flags the dom
 * and stores the floor height in Org, then plays a landing clip.
 */
using UnityEngine;
[System.Serializable]
public class PodlogaCzek : MonoBehaviour
{
	public dom domS;
	public AudioClip ASpadaNorm;
	public AudioClip[] ASpadaRozjeb1;
	public GameObject[] AObj1;
	public int rand;
	public float rand2;
 public PodlogaCzek ()
{
}
 public virtual void  Start ()
{
		
}
 public virtual void  OnTriggerEnter ( Collider  other  )
{
	if (other.gameObject.layer == 13) {
				gameObject.SetActive (false);
				domS.podlogaDotknieta = true;
				Org.instance.podlogaY = transform.position.y;
				if (Org.Dopalacz) {
						// The integer Range excludes 3, so the index is 0 to 2, and AObj1 and
						// ASpadaRozjeb1 need at least three entries. Pitch is a random value from
						// 0.8 to 1.5.
						rand = Random.Range (0, 3);
						rand2 = Random.Range (0.8f, 1.5f);
						AObj1 [rand].GetComponent<AudioSource> ().clip = ASpadaRozjeb1 [rand];
						AObj1 [rand].GetComponent<AudioSource> ().pitch = rand2;
						AObj1 [rand].GetComponent<AudioSource> ().Play ();
				} else {
						if (!Org.Dopalacz) {
								rand = Random.Range (0, 3);
								rand2 = Random.Range (0.8f, 1.5f);
								AObj1 [rand].GetComponent<AudioSource> ().clip = ASpadaNorm;
								AObj1 [rand].GetComponent<AudioSource> ().pitch = rand2;
								AObj1 [rand].GetComponent<AudioSource> ().Play ();
						}
				}
		}

}
}
