/*
 * While teraz is true, the object rides on the player during the boost and then breaks. On the
 * first such frame, it counts mission 13, turns off the three collider groups, becomes kinematic,
 * sits at PlayTr's origin and plays SoundSff. wylaczK keeps this setup from running twice. Each
 * frame the sprite's y scale grows. When the boost ends or the player is in a rocket, Dostalem
 * tells skr "Rozbity" with the position, plays ExploSund and destroys the object. Awake finds the
 * audio and skr objects by name.
 */
using UnityEngine;

[System.Serializable]
public class wanna : MonoBehaviour {

	public  GameObject       kolidery1;
	public  GameObject       kolidery2;
	public  GameObject       kolidery3;
	public  You              Player;
	public  Transform        PlayTr;
	public  bool             teraz;
	public  bool             wylaczK;
	public  GameObject       skr;
	public  Transform        luna;
	public  tk2dSprite       lunaSprite;
	public  GameObject       bombCosOb;
	public  bombCos          bombCosS;
	public  GameObject       audioS4;
	public  AudioClip        SoundSff;
	public  AudioClip        ExploSund;
	public  bool             reset;
	private Vector3          startPoz;
	private Vector3          startRot;
	private Transform        trans;

	public virtual void Awake() {
		audioS4 = GameObject.Find("ASource5_bonusy");
		skr     = GameObject.Find("skrCos_W");
		trans   = gameObject.transform;
	}

	public virtual void Update() {
		Lece();
	}

	public virtual void Lece() {

		bool bb = true;

		if (teraz == bb) {

			// This setup is skipped while Org.wKasynie is set. In that case only the scale growth
			// and the end check below run.
			if (!wylaczK && Player.dopalacz == bb && ! Org.wKasynie) {
				bool aus = false;
				int  cus;
				// aus stops Mision13 from running more than once per setup, even if 13 appears in
				// WylosowaneMis more than once.
				for (cus = 0; cus <= Achiv.instance.WylosowaneMis.Length - 1; cus++) {
					if (Achiv.instance.WylosowaneMis[cus] == 13 && ! Achiv.instance.MisjeDoOsiag[13] && ! aus) {
						Mision13();
						aus = true;
					}
				}
				wylaczK = true;
				kolidery1.SetActive(false);
				kolidery2.SetActive(false);
				kolidery3.SetActive(false);
				GetComponent<Rigidbody>().isKinematic = true;
				trans.parent = PlayTr;
				trans.localPosition                                    = new Vector3(0, 0, 0);
				luna.rotation                                          = PlayTr.rotation;
				audioS4.GetComponent<AudioSource>().clip               = SoundSff;
				audioS4.GetComponent<AudioSource>().pitch              = 1;
				audioS4.GetComponent<AudioSource>().Play();
			}

			// The y scale grows by 4 per second until it reaches 9, with no clamp. From 1 at 60
			// fps it gains about 0.067 a frame, takes about 2 s and can end slightly above 9.
			if (!(((tk2dBaseSprite) lunaSprite).scale.y >= 9)) {
				Vector3 des = ((tk2dBaseSprite) lunaSprite).scale;
				des.y = ((tk2dBaseSprite) lunaSprite).scale.y + 4 * Time.deltaTime;
				((tk2dBaseSprite) lunaSprite).scale = des;
			}

			// Dostalem destroys this object, so Lece stops after this frame.
			if (!Player.dopalacz || Player.WRakiecie == bb) {
				Dostalem();
			}
		}
	}

	public virtual void Dostalem() {
		skr.SendMessage("Rozbity", trans.position);
		audioS4.GetComponent<AudioSource>().clip  = ExploSund;
		audioS4.GetComponent<AudioSource>().pitch = 1;
		audioS4.GetComponent<AudioSource>().Play();
		Destroy(gameObject);
	}

	public virtual void Mision13() {
		Org.instance.Mision13 = Org.instance.Mision13 + 1;

		// The check is >= 10, so every later call marks and saves the array again.
		if (Org.instance.Mision13 >= 10) {
			Achiv.instance.MisjeDoOsiag[13] = true;
			             Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}

}
