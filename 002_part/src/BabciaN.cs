/*
 * Runs a walking enemy that paces between xL and xR, turning its model and sensor to face the way
 * it walks, and that can attack, be killed and be restored to its start. Awake stores the start
 * position and direction, which Restart later reads back. Update calls Move every frame, which
 * stays still while atakuje or zabita is set. Atakuj sets atakuje for its duration. Dostalem sets
 * zabita, which halts movement and turning until Restart clears it.
 */
using UnityEngine;
using System.Collections; 
[System.Serializable]
public class BabciaN : MonoBehaviour {
    public bool ideWprawo;
    public bool SZedlR;
    public Transform trans;
    public float xL;
    public float xR;
    public float speed = 1;
    public Animation Anim;
    public Transform animKont;
    public GameObject partikle;
    public Vector3 pozPocz;
    public bool reset;
    public GameObject glowa;
    public Transform czujnik;
    public GameObject czujnikObj;
    public bool widze;
    public bool dostalem;
    public bool atakuje;
    private bool AnimWPrawo;
    public GameObject zabijak;
    public bool zabita;
    public GameObject baPartikle;
    public Transform Glowa;
    public GameObject SourceA;
    public AudioClip SoundKill,SoundHit;
	
	public void Awake(){
		// Captured in Awake, before Start or any Restart, so Restart can return to this local
		// position and to the first direction.
		pozPocz=transform.localPosition;
        SZedlR=ideWprawo;
    }

	public void Start () {
        trans=transform;
		Anim.CrossFade("Bidzie");
		if(ideWprawo==true){
			// The model is flipped only when the y component of its local rotation reads exactly
			// 180 or 0. The sensor is moved to +0.2 or -0.2 local x so it stays in front of the
			// enemy.
			if(animKont.localRotation.y==180){
		AnimWPrawo=true;
		Quaternion obrot = animKont.localRotation;
		obrot.y = 0;
		animKont.localRotation = obrot;
		czujnik.localPosition=new Vector3(0.2f, czujnik.localPosition.y, czujnik.localPosition.z);
		}}
		
		if(ideWprawo==false){
			if(animKont.localRotation.y==0){
		AnimWPrawo=false;
		Quaternion obrot = animKont.localRotation;
		obrot.y = 180;
		animKont.localRotation = obrot;
		czujnik.localPosition=new Vector3(-0.2f, czujnik.localPosition.y, czujnik.localPosition.z);
		}}
		// The damage object starts off and is only switched on during the attack window in Atakuj.
		zabijak.SetActive(false);
	}

	public void Update () {
		Move();
	}
	
	public void Restart(){
		reset=false;
		widze=false;
		zabita=false;
		ideWprawo=SZedlR;
		trans.localPosition=pozPocz;
		glowa.SetActive(true);
		zabijak.SetActive(false);
		Anim.CrossFade("Bidzie");
		czujnikObj.SetActive(true);
		atakuje=false;
	// Same facing setup as in Start, because Restart may bring back the other direction.
	if(ideWprawo==true){
			if(animKont.localRotation.y==180){
		AnimWPrawo=true;
		Quaternion obrot = animKont.localRotation;
		obrot.y = 0;
		animKont.localRotation = obrot;
		czujnik.localPosition=new Vector3(0.2f, czujnik.localPosition.y, czujnik.localPosition.z);
		}}
		
		if(ideWprawo==false){
			if(animKont.localRotation.y==0){
		AnimWPrawo=false;
		Quaternion obrot = animKont.localRotation;
		obrot.y = 180;
		animKont.localRotation = obrot;
		czujnik.localPosition=new Vector3(-0.2f, czujnik.localPosition.y, czujnik.localPosition.z);
		}}
	}
	
	public void Move(){
        // Reaching either limit reverses direction. For example, with xL=-2 and an x of -2.01,
        // ideWprawo becomes true on this frame.
        if(trans.localPosition.x<=xL) ideWprawo=true;
        if(trans.localPosition.x>=xR) ideWprawo=false;
		 

        // Each frame moves by speed*Time.deltaTime along world x, so speed 1 covers one unit per
        // second.
        if(ideWprawo==true && atakuje==false && zabita==false){
            trans.position = new Vector3(trans.position.x + (speed*Time.deltaTime), trans.position.y, trans.position.z);
        }else if(ideWprawo==false && atakuje==false && zabita==false){
            trans.position = new Vector3(trans.position.x - (speed*Time.deltaTime), trans.position.y, trans.position.z);
        }

        // AnimWPrawo records which way the model currently faces, so the flip runs once per
        // direction change and not every frame.
        if(ideWprawo==true && AnimWPrawo==false && zabita==false){
        AnimWPrawo=true;
        Quaternion obrot = animKont.localRotation;
        obrot.y = 0;
        animKont.localRotation = obrot;
        czujnik.localPosition=new Vector3(0.2f, czujnik.localPosition.y, czujnik.localPosition.z);

		}else if(ideWprawo == false && AnimWPrawo == true && zabita==false){
		AnimWPrawo=false;
		Quaternion obrot = animKont.localRotation;
		obrot.y = 180;
		animKont.localRotation = obrot;
		czujnik.localPosition=new Vector3(-0.2f, czujnik.localPosition.y, czujnik.localPosition.z);
		}
	}

/// <summary>
/// Kill handler. It plays SoundKill, spawns partikle, hides glowa and sets zabita, which freezes
/// Move and lets a running Atakuj end without resuming the walk.
/// </summary>
public void Dostalem(){
    SourceA.GetComponent<AudioSource>().clip=SoundKill;
    SourceA.GetComponent<AudioSource>().pitch=1;
    SourceA.GetComponent<AudioSource>().Play();
	zabita=true;
	Instantiate(partikle, trans.position, trans.rotation);
	Anim.CrossFade("Bzabita");
	glowa.SetActive(false);
	
	// zrobiony stops Mision31 from being counted more than once for one kill, even if 31 appears
	// more than once in WylosowaneMis.
	bool zrobiony=false;
	if(Achiv.instance.MisjeDoOsiag[31]==false){
	for(int i=0; i<=Achiv.instance.WylosowaneMis.Length-1;i++){if(Achiv.instance.WylosowaneMis[i]==31 && Achiv.instance.MisjeDoOsiag[31]==false && zrobiony==false){Mision31(); zrobiony=true;}}
	}
	StartCoroutine(CurtynaDost());
}
	
public void Mision31(){
// Kills count only while entry 10 of WybranySPlayerObj is true. At 20 counted kills the mission
// flag is set and the whole array is saved.
if(Org.instance.WybranySPlayerObj[10]==true){
Org.instance.Mision31=Org.instance.Mision31+1;

if(Org.instance.Mision31>=20){
Achiv.instance.MisjeDoOsiag[31]=true;
Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
}
}
}
	
public IEnumerator CurtynaDost(){
				yield return new WaitForSeconds(0.5f);
				// Half a second after the kill, baPartikle appears 0.5 units above Glowa.
				Instantiate(baPartikle, new Vector3(Glowa.position.x, Glowa.position.y+0.5f, Glowa.position.z), Glowa.rotation);
}
	
/// <summary>
/// Attack timeline. BHit plays at once, SoundHit plays after 0.2 s, zabijak stays live for 0.5 s,
/// czujnikObj is re-enabled, and after another 0.5 s walking resumes. The attack lasts about 1.2 s
/// in all.
/// </summary>
public  IEnumerator Atakuj(){
	if(zabita==false){
		atakuje=true;
		if(zabita==false) Anim.CrossFade("BHit");
		yield return new WaitForSeconds(0.2f);
		SourceA.GetComponent<AudioSource>().clip=SoundHit;
		SourceA.GetComponent<AudioSource>().pitch=1;
		SourceA.GetComponent<AudioSource>().Play();
		zabijak.SetActive(true);
	    yield return new WaitForSeconds(0.5f);
		zabijak.SetActive(false);
		czujnikObj.SetActive(true);
		yield return new WaitForSeconds(0.5f);
	// Checked again because a kill during the waits must keep the death animation and leave
	// atakuje set.
	if(zabita==false){	
		Anim.CrossFade("Bidzie");
		atakuje=false;}
	}
    }
}
