/*
 * Enemy that walks while on screen and strikes when its sensors see the player. It leaves for good
 * once the player drops below it. Update starts a new Move coroutine every frame while the player
 * is at or above half a unit below it. Move plays the hit, steps the body and cycles the sensors.
 * Touching a layer-10 trigger deactivates the enemy through Dostalem. Setting reset from outside
 * calls Resetowanie, which returns it to the Awake position.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class babcia : MonoBehaviour {
    public  Transform trans;
    public bool lewo;
    public  bool prawo;
    public  GameObject czujka;
    public  GameObject czujka2;
    public float speed = 0.4f;
    public  bool a;
    public  Transform Kont;
	public GameObject KontGame;
    public  GameObject zabijaczka;
    public  GameObject czujka3;
    public  bool widze;
    public  bool pizgnieta;
    public  bool animBlok;
    public  Animation Anim;
    public  bool udezam;
    public bool widzialny;
    public  bool reset;
    public  GameObject[] monKont;
    public bool odwrocona;
	
	public Vector3 transPocz;
	public GameObject audioS;
	public AudioClip AKungFu1,AKungFu2,AKungFu3;
    public float sId;
	public bool uciekl;
	
	public void Awake(){
		trans=gameObject.transform;
		transPocz=trans.localPosition;
	}
	
	public void Start () {
        trans = gameObject.transform;
        lewo = true;
        animBlok = false;
    }

	public void Update () {
	    if(reset==true){
			reset=false;
			Resetowanie();
		}
		if(widzialny==true){
			// The player counts as below once their y is at most 0.5 under this enemy. After that
			// uciekl stops all further movement, and Wylacz hides the enemy one second later.
			if(Org.PozYou.y>=trans.position.y-0.5f && uciekl==false){
			    StartCoroutine(Move());
                GetComponent<Rigidbody>().isKinematic=false;
			}else if(Org.PozYou.y<=trans.position.y-0.5f && uciekl==false){
				uciekl=true;
				GetComponent<Rigidbody>().isKinematic=true;
				StartCoroutine(Wylacz());
			}
		}else{
            // Off screen the body is kinematic, so physics does not move it.
            GetComponent<Rigidbody>().isKinematic=true;
		}
	}

    public void OnBecameInvisible(){
        widzialny=false;
		KontGame.SetActive(false);
    }
	
	public void  OnBecameVisible(){
		widzialny=true;
		KontGame.SetActive(true);
	}
	
	public void Resetowanie(){
		trans.localPosition=transPocz;
		lewo=true;
		prawo=false;
		animBlok=false;
		pizgnieta=false;
		zabijaczka.SetActive(false);
		widze=a=false;
        GetComponent<Rigidbody>().isKinematic=false;
		udezam=false;
		speed=0.4f;
		animBlok=false;
		Anim.Play("Bidzie");
		uciekl=false;
	}
	
    public IEnumerator Udezenie(){
        if(pizgnieta==true) {
            // sId cycles 1, 2, 3, 1, so consecutive strikes play the three kung-fu clips in turn.
            // From 3 it goes back to 1.
            if(sId<3) sId=sId+1; else sId=1;
            if(sId==1) audioS.GetComponent<AudioSource>().clip=AKungFu1; 
            else if(sId==2) audioS.GetComponent<AudioSource>().clip=AKungFu2;
            else if(sId==3) audioS.GetComponent<AudioSource>().clip=AKungFu3;
            audioS.GetComponent<AudioSource>().pitch=1;
            audioS.GetComponent<AudioSource>().Play();
			pizgnieta=false;
			// The damage object is live for only 0.1 s per strike.
			zabijaczka.SetActive(true);
			yield return new WaitForSeconds(0.1f);
			zabijaczka.SetActive(false);
		}
	}

    public IEnumerator Move() {
        // A seen player starts a 1.5 s hit with speed 0. Because this waits, the step below in
        // this coroutine runs only after the hit ends.
        if(widze==true && animBlok==false){
			udezam=true;
			animBlok=true;
			widze=false;
			Anim.Play("BHit");
			speed=0;
			yield return new WaitForSeconds(1.5f);
			udezam=false;
			speed=0.4f;
			
			animBlok=false;
			Anim.Play("Bidzie");
		}

		StartCoroutine(Udezenie());

		// Only one of lewo and prawo is expected to be true. Start and Resetowanie set leftward.
		// odwrocona makes each turn of Kont happen once, and never during a hit.
		if(lewo==true && prawo==false){
		trans.Translate(-speed*Time.deltaTime,0,0);
		if(udezam==false && odwrocona==false){
			odwrocona=true;
			Quaternion obrot = Kont.localRotation;
			obrot.y = 180;
			Kont.localRotation = obrot;
		}

		}else if(lewo == false && prawo==true){
		trans.Translate(speed*Time.deltaTime,0,0);
		if(udezam==false && odwrocona==true){
			odwrocona=false;
			Quaternion obrot = Kont.localRotation;
			obrot.y = 0;
			Kont.localRotation = obrot;
		}

		}

		// The a flag keeps overlapping Move coroutines from cycling the sensors together. The
		// sensors go off after 0.1 s and come back on 0.3 s later.
		if(a==false){
		a=true;
		yield return new WaitForSeconds(0.1f);
		czujka.SetActive(false);
		czujka2.SetActive(false);
        czujka3.SetActive(false);
        yield return new WaitForSeconds(0.3f);
		czujka.SetActive(true);
		czujka2.SetActive(true);
		czujka3.SetActive(true);
		a=false;
		}
	}
	
	public IEnumerator Wylacz() {
		yield return new WaitForSeconds(1);
		gameObject.SetActive(false);
    }
	
	public void Dostalem() {
		lewo=true;
		prawo=false;
		animBlok=false;
		pizgnieta=false;
		a=false;
		GetComponent<Rigidbody>().isKinematic=false;
		gameObject.SetActive(false);
		Org.soundPlup=true;
	}
	
	public void OnTriggerEnter( Collider other) {
        if(other.gameObject.layer==10 && gameObject.activeSelf==true) Dostalem();
    }
}
