/*
 * Switches the player into ball mode when a layer-13 object enters while wlaczony is false and
 * Org.instance.YouSkr exists. Start takes the Org references and audio from KasynoSkr and Org.
 * Update starts KasynoSkr.CzasLicze every frame. On entry it runs tutorial 3 if it has not been
 * seen, plays AudioC, saves the player's velocity, marks the player as inside, and calls
 * ZaminiajPlayera. ZaminiajPlayera enables kulka, cancels an active boost and hides You and its
 * box collider. It then makes the body a rolling ball and gives it its starting x speed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wlacznikKulki : MonoBehaviour {

	public bool          wlaczony;
	public You           PalyerS;
	public GameObject    Player;
	public kulka         kulaS;
	public Vector3       velocityMy;
	public bool          bylDop;
	public KasynoS       KasynoSkr;
	public Org           OrgSkr;
	public GameObject    OrgObj;
	public AudioSource   ASourceB;
	public AudioClip     AudioC;


	public virtual void Start() {
		ASourceB = Org.AsourceB;
		OrgSkr   = KasynoSkr.OrgSkr;
		OrgObj   = KasynoSkr.OrgObj;
	}

	public virtual void Update() {
		StartCoroutine(KasynoSkr.CzasLicze());
	}

	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.layer == 13 && (!wlaczony && Org.instance.YouSkr != null)) {
			// tut3Byl is counted up and saved in Tutorial3, so the tutorial runs only while the
			// count is 0.
			if (OrgSkr.tut3Byl == 0) {
				Tutorial3();
			}
			ASourceB.clip   = AudioC;
			ASourceB.pitch   = 1.4f;
			ASourceB.Play();
			// bylDop is cleared before each switch. ZaminiajPlayera sets it only if a boost was
			// cancelled.
			bylDop          = false;
			Player          = Org.instance.PlayerWgrze;

			// If the body is kinematic, velocityMy keeps its earlier value and that value is
			// restored later.
			if (!Org.instance.PlayerWgrze.GetComponent<Rigidbody>().isKinematic) {
				velocityMy = Org.instance.PlayerWgrze.GetComponent<Rigidbody>().velocity;
			}
			KasynoSkr.WSrodku = true;
			StartCoroutine(KasynoSkr.CzasLicze());
			ZaminiajPlayera();
		}
	}

	public virtual void Tutorial3() {
		OrgSkr.tut3Byl = OrgSkr.tut3Byl + 1;
		       Save.SaveInt("tut3Byl", OrgSkr.tut3Byl);
		          OrgObj.SendMessage("OdpTut3");
	}

	public virtual void ZaminiajPlayera() {
		bool aus = true;
		// Nothing in this class clears wlaczony, so the switch happens once.
		wlaczony        = true;
		PalyerS
			=
			(You)
			(
				Org
					.instance
					.PlayerWgrze
					.GetComponent
					(typeof(You))
			);
		kulaS                                          = (kulka) (Org.instance.PlayerWgrze.GetComponent(typeof(kulka)));
		kulaS.enabled = true;

		if (!PalyerS.WrakiecieJest) {
			if (PalyerS.dopalacz == aus) {
				if (!PalyerS.WrakiecieJest) {
					// When a boost is cancelled, the body leaves kinematic mode, the camera
					// damping is set to 1 and the global flag is cleared. bylDop records this for
					// the velocity choice below.
					Player.GetComponent<Rigidbody>().isKinematic = false;
					PalyerS.dopalacz                                   = false;
					PalyerS.dopBlokada                                  = false;
					PalyerS.cam.dampHigh                                = (int) 1;
					Org.Dopalacz                                       = false;
					bylDop                                             = true;
				}
				PalyerS.bombShild.SetActive(false);
			}
			PalyerS.enabled = false;
			((BoxCollider) (Org.instance.PlayerWgrze.GetComponent(typeof(BoxCollider)))).enabled = false;
			PalyerS.KulkaObj.SetActive(true);
			Org.wKasynie = true;
			// z rotation is left free so the ball can roll in the XY plane, while z position stays
			// fixed.
			Player.GetComponent<Rigidbody>().constraints 
				= RigidbodyConstraints.FreezePositionZ 
					| RigidbodyConstraints.FreezeRotationX 
					| RigidbodyConstraints.FreezeRotationY;
			Player.GetComponent<Rigidbody>().useGravity = true;
			Player.GetComponent<Rigidbody>().angularDrag = (float) 1;
			Player.GetComponent<Rigidbody>().drag        = (float) 2;
			PalyerS.KontLudekObg.SetActive(false);
			// The saved velocity is restored first; the branches below then overwrite its x. For
			// example, a saved (2,-3,0) with mOnRight true and no boost gives (4,-3,0). After a
			// boost, the result is (0,-6,0), dropping straight down.
			Player.GetComponent<Rigidbody>().velocity = velocityMy;
			Hashtable parametry = new Hashtable();
			parametry.Add("y", 1.5f);
			parametry.Add("islocal", true);
			parametry.Add("time", 2);
			parametry.Add("easetype", "easeInOutCubic");
			iTween.MoveTo(PalyerS.KamHolder0, parametry);

			if (PalyerS.mOnRight == aus && !bylDop) {
				Vector3 predkosc = Player.GetComponent<Rigidbody>().velocity;
				predkosc.x = 4;
				Player.GetComponent<Rigidbody>().velocity = predkosc;
			} else if (!PalyerS.mOnRight && !bylDop) {
				Vector3 predkosc = Player.GetComponent<Rigidbody>().velocity;
				predkosc.x = -4;
				Player.GetComponent<Rigidbody>().velocity = predkosc;
			} else if (bylDop == aus) {
				Vector3 predkosc = Player.GetComponent<Rigidbody>().velocity;
				predkosc.x = 0;
				Player.GetComponent<Rigidbody>().velocity = predkosc;
				predkosc = Player.GetComponent<Rigidbody>().velocity;
				predkosc.y = -6;
				Player.GetComponent<Rigidbody>().velocity = predkosc;
			}
		}
	}

}
