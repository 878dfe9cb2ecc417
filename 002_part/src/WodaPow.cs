/*
 * Plays a splash when an object on layer 13 or 19 enters the water. It spawns PluskAnim at the
 * object's x and this object's y and z, and plays plusk through Org.Asource2. poczekaj blocks
 * further splashes until Poczekaj clears it 0.3 s later. Start gives the shared water material the
 * "AtWoda" texture from Resources.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WodaPow : MonoBehaviour {

	public AudioClip plusk;
	public GameObject PluskAnim;
	public bool      poczekaj;


	public virtual void Start() {
		Org.instance.ObslMenuS.MaterialWoda.mainTexture 
			= (Texture2D) 
				Resources.Load(
					"AtWoda",
					typeof(Texture2D));
	}

	public virtual void Update() {
	}

	public virtual IEnumerator Poczekaj() {
		yield return new WaitForSeconds(0.3f);
		poczekaj = false;
	}

	public virtual void OnTriggerEnter(Collider other) {
		// && binds tighter than ||, so each layer test is paired with !poczekaj.
		if (other.gameObject.layer == 13 && !poczekaj || other.gameObject.layer == 19 && !poczekaj) {
			poczekaj = true;
			StartCoroutine(Poczekaj());
			GameObject.Instantiate(
				PluskAnim,
				new Vector3(
					other
						.gameObject
						.transform
						.position
						.x,
					transform.position.y,
					transform.position.z),
				transform.rotation);
			Org.Asource2.GetComponent<AudioSource>().clip = plusk;
			Org.Asource2.GetComponent<AudioSource>().Play();
		}
	}

}
