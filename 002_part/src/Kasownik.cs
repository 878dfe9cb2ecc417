/*
 * Acts as a trigger that deactivates objects on layer 17. It also ends the swimming state of the
 * layer-13 character if Org.instance.Wwodzie is set.
 */
using UnityEngine;

public class Kasownik : MonoBehaviour {
	public You SkrYou;
	public BasenWoda basenSkr;

	public AudioClip PopSound;

	public void Start () {
		PopSound = (AudioClip) Resources.Load ("POP",typeof(AudioClip));
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.layer == 17) {
			other.gameObject.SetActive(false);
		} else {
			if (other.gameObject.layer == 13 && Org.instance.Wwodzie == true) {
				WylaczeW (other.gameObject);
			}
		}
	}
	/// <summary>
	/// Clearing Wwodzie first makes later layer-13 entries ignored. The object needs a You
	/// component with at least three AudioPlywak clips, and basenSkr must be assigned.
	/// </summary>
	public void WylaczeW (GameObject Obj) {
		Org.instance.Wwodzie = false;
		SkrYou = (You) Obj.GetComponent (typeof(You));
		SkrYou.WylPlywaka ();
		Obj.GetComponent<Rigidbody>().useGravity = false;
		SkrYou.JestemWWodzie = false;
		SkrYou.enabled = true;
		basenSkr.KoniecB ();
		Resources.UnloadAsset(SkrYou.AudioPlywak[0]);
		Resources.UnloadAsset(SkrYou.AudioPlywak[1]);
		Resources.UnloadAsset(SkrYou.AudioPlywak[2]);
		Org.Asource4.GetComponent<AudioSource>().clip = PopSound;
		Org.Asource4.GetComponent<AudioSource>().pitch = 1;
		Org.wKasynie = false;
		Org.Asource4.GetComponent<AudioSource>().Play();
	}
}
