/*
 * Takes the player out of ball mode when a layer-13 object enters while wlaczony is false and
 * Org.instance.YouSkr exists. It marks the casino as exited and plays AClip at pitch 1.4. Unless
 * Org.Dopalacz is set, it reads the player from the object's linkDoPlay and runs ZaminiajPlayera.
 * That routine turns off kulka and the ball object, turns the box collider back on, and clears
 * Org.wKasynie. It also freezes all rotation and z position, turns off gravity and drag, and eases
 * KamHolder0 to local y 0 over 2 s. It enables You after 0.05 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WylacznikUlki : MonoBehaviour {

	public bool          wlaczony;
	public You           PalyerS;
	public GameObject    Player;
	public kulka         kulaS;
	public Vector3       velocityMy;
	public linkDoPlay    skr;
	public KasynoS       KasynoSkr;
	public AudioSource   ASourceB;
	public AudioClip     AClip;


	public virtual void Start() {
		// Start caches the shared source, so Org.AsourceB must already be set by then.
		ASourceB = Org.AsourceB;
	}

	public virtual void Update() {
	}

	public virtual void OnTriggerEnter(Collider other) {

		if (other.gameObject.layer == 13 && (!wlaczony && Org.instance.YouSkr != null)) {
			KasynoSkr.WSrodku = false;
			KasynoSkr.NaWyjscie();
			ASourceB.GetComponent<AudioSource>().clip = AClip;
			ASourceB.GetComponent<AudioSource>().pitch = 1.4f;
			ASourceB.GetComponent<AudioSource>().Play();

			if (!Org.Dopalacz) {
				linkDoPlay lin 
					= 
					(linkDoPlay) (other.gameObject.GetComponent(typeof(linkDoPlay)));

				// If the object has no linkDoPlay, only the exit and the sound take effect.
				if (lin != null) {
					Player 
						= 
						lin.PlayerObj;
					PalyerS   
						= 
						lin.PlayerSkr;
					StartCoroutine(ZaminiajPlayera());
				}
			}
		}
	}

	public virtual IEnumerator ZaminiajPlayera() {
		// wlaczony is set before any check and nothing here clears it, so this trigger fires once.
		// It stays used even when the player is in a rocket and the body of the routine is
		// skipped.
		wlaczony = true;

		if (!PalyerS.WrakiecieJest) {
			kulaS                                          = (kulka) (Player.GetComponent(typeof(kulka)));
			kulaS.enabled = false;
			((BoxCollider) (Player.GetComponent(typeof(BoxCollider)))).enabled = true;
			PalyerS.KulkaObj.SetActive(false);
			Org.wKasynie                                       = false;
			Player.GetComponent<Rigidbody>().constraints 
				= 
				RigidbodyConstraints.FreezeRotationY 
				| RigidbodyConstraints.FreezeRotationX 
				| RigidbodyConstraints.FreezeRotationZ 
				| RigidbodyConstraints.FreezePositionZ;
			Player.GetComponent<Rigidbody>().useGravity = false;
			Player.GetComponent<Rigidbody>().angularDrag = 0.05f;
			Player.GetComponent<Rigidbody>().drag        = (float) 0;
			// Clears the roll left over from rolling as a ball, so the upright player starts
			// level.
			Vector3 katy = Player.transform.localEulerAngles;
			katy.z = 0;
			Player.transform.localEulerAngles = katy;
			PalyerS.KontLudekObg.SetActive(true);
			Hashtable parametry = new Hashtable();
			parametry.Add("y", 0);
			parametry.Add("islocal", true);
			parametry.Add("time", 2);
			parametry.Add("easetype", "easeInOutCubic");
			iTween.MoveTo(PalyerS.KamHolder0, parametry);
			// You is enabled only after this short wait, once the body settings above are in
			// place.
			yield return new WaitForSeconds(0.05f);
			PalyerS.enabled = true;
		}
	}

}
