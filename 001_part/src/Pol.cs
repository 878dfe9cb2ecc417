/*
 * Patrolling enemy that walks between xL and xR and flips its model and sensor to face its
 * direction. Dostalem kills it once, dropping a bomba and a hit bonus and counting toward mission
 * 3. ZabijMnie runs its attack and freezes movement while the hitbox is briefly on. Restart
 * restores the state saved in Awake.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Pol : MonoBehaviour
{
public bool ideWprawo;
public Transform trans;
 public  float xL;
 public  float xR;
 public  float speed;
public Animation Anim;
private bool AnimWPrawo;
public Transform animKont;
public GameObject bomba;
public bool dostalem;
public GameObject partikle;
public Vector3 pozPocz;
public bool SZedlR;
public bool reset;
public GameObject glowa;
public GameObject zabijak;
public bool zabijam;
public Transform czujnik;
private bool zabity;
public bool wZanijaniu;
public GameObject AudioS;
public AudioClip AudioHit;
public AudioClip AudioZabity;
public GameObject[] HitBonus;
 public Pol ()
	{
		speed = 1f;
	}
 public virtual void Awake ()
{
	// Awake stores the starting local position and direction so Restart can return to them.
	pozPocz = gameObject.transform.localPosition;
	SZedlR = ideWprawo;
}
 public virtual void Start ()
{	
	trans = gameObject.transform;
}

 public virtual void  Update ()
{
	Move();
}

public virtual void Restart ()
{
	reset = false;
	ideWprawo = SZedlR;
	trans.localPosition = pozPocz;
	glowa.SetActive(true);
	zabijak.SetActive(false);
	Anim.CrossFade("PolIde1");
	zabity = false;
}
public virtual void Move()
{
	if(trans.localPosition.x <= xL)
	{
		ideWprawo = true;}
	if(trans.localPosition.x >= xR)
	{
		ideWprawo = false;}
	if(ideWprawo == true && zabity == false && zabijam == false)
	{
		trans.PosX(trans.position.x + speed * Time.deltaTime);}
	else if (ideWprawo == false && zabity == false && zabijam == false)
	{
		trans.PosX(trans.position.x - speed * Time.deltaTime);}
	// AnimWPrawo remembers the current facing, so the model and sensor flip only when the
	// direction changes and not every frame.
	if(ideWprawo == true && AnimWPrawo == false)
	{
		AnimWPrawo = true;
		animKont.LocRotY(180f);
		czujnik.locPosX(0.2f);
		}
	else if(ideWprawo == false && AnimWPrawo == true)
	{
		AnimWPrawo = false;
		animKont.LocRotY(0);
		czujnik.locPosX(-0.2f);
		}
}

public virtual void Dostalem ()
{
	bool M3 = false;
	// wZanijaniu blocks death during an attack, and zabity makes any later call do nothing.
	if (!wZanijaniu && !zabity) {
				zabity = true;
				Instantiate (this.bomba, trans.position, this.trans.rotation);
				gameObject.SetActive (false);
				this.glowa.SetActive (false);
		WypuBonus();
		// M3 makes Misija3 count this kill only once, even if mission 3 appears several times in
		// the drawn list.
		for(int m = 0; m <= Achiv.instance.WylosowaneMis.Length-1;m++)
		{
			if(Achiv.instance.WylosowaneMis[m] == 3 && Achiv.instance.MisjeDoOsiag[3] == false && M3 == false)
			{
			Misija3 ();
			M3 = true;
			}
		}
		}
	
}
public virtual void Misija3 ()
{
		Org.instance.Mision3++;
		// The fifth counted kill completes mission 3, and the result is saved at once.
		if(Org.instance.Mision3 >= 5)
		{
			Achiv.instance.MisjeDoOsiag[3] = true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
}
public virtual void Dostalem2 ()
{
	gameObject.SetActive (false);
	glowa.SetActive (false);
	AudioS.GetComponent<AudioSource>().clip = AudioZabity;
	AudioS.GetComponent<AudioSource>().pitch = 1;
	AudioS.GetComponent<AudioSource> ().Play ();	
}

public virtual void WypuBonus ()
{
		// Cycles the bonus index 0→1→2→0, so HitBonus needs three entries; for example, 2 wraps to
		// 0.
		if(Org.hitBonusId <= 1)
		{
			Org.hitBonusId += 1;
		}
		else{
			Org.hitBonusId = 0;}
		
		Org.hiyPolic += 1;
		HitBonus[Org.hitBonusId].SetActive(true);
	 HitBonus[Org.hitBonusId].SendMessage("D",trans.position);
}
public virtual IEnumerator ZabijMnie ()
{
		// zabijam stops Move from stepping. After a 0.2 s windup the hitbox zabijak is on for 0.1
		// s.
		wZanijaniu = true;
		zabijam = true;
		Anim.Play ("PolHit");
		yield return new WaitForSeconds (0.2f);
	AudioS.GetComponent<AudioSource>().clip = AudioHit;
	AudioS.GetComponent<AudioSource>().pitch = 1;
	AudioS.GetComponent<AudioSource> ().Play ();
		zabijak.SetActive (true);
		yield return new WaitForSeconds (0.1f);
		zabijak.SetActive (false);
		zabijam = false;
		wZanijaniu = false;
		Anim.CrossFade ("PolIde1");
}
}
