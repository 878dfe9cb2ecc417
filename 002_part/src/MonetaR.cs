/*
 * Coin that flies to the position in Org.PozYou after an object on layer 13 touches it, then hides
 * itself and calls Org.AddKase. Start begins a repeating cycle that sets the sphere collider
 * radius from Org.MonKolSiz. OnTriggerEnter arms the pull, and Update moves the coin each frame
 * while przyciagaj is set.
 */
using UnityEngine;
using System.Collections;

public class MonetaR : MonoBehaviour {
	
	public float odleglosc;
	public bool zebrany;
	public bool przyciagaj;
	public float speed;
	public bool odliczaj;
	public Transform trans;
	public Vector3 pozPoczatek;
	public float time;
	public SphereCollider myKol;
	public bool reset;
	
	public float liczenieCzas;
	// Use this for initialization
    public MonetaR(){
		speed=5;
		time=0.1f;
	}
	
	    public virtual void Start () {
		trans=gameObject.transform;
		myKol=(SphereCollider)gameObject.GetComponent(typeof(SphereCollider));
		StartCoroutine(Kurtyna());
		speed=10;
		
	}
	
	    /// <summary>
	    /// Kurtyna, Przekaznik and Przekaznik2 call each other in a ring, so a new coroutine starts
	    /// once per second for as long as the object runs coroutines.
	    /// </summary>
	    public virtual IEnumerator Kurtyna () {
		myKol.radius=Org.MonKolSiz;
		yield return new WaitForSeconds(1);
		Przekaznik();

	}
	
	    public virtual void Przekaznik () {
		
		Przekaznik2();
	}
	
	    public virtual void Przekaznik2 () {
		
		StartCoroutine(Kurtyna());
	}
	
	    public virtual void Update () {
	
		if(przyciagaj==true)Move();
	}
	
	    public virtual void Move () {
		odleglosc = (Org.PozYou-trans.position).sqrMagnitude;
		trans.position=Vector3.Lerp(trans.position, new Vector3(Org.PozYou.x,Org.PozYou.y,trans.position.z),speed*Time.deltaTime);
		liczenieCzas +=  0.5f*Time.deltaTime;
		// odleglosc is a squared distance, so 0.05 means about 0.22 units; liczenieCzas grows 0.5
		// per second, so the coin also ends after about one second.
		if((odleglosc<=0.05f&&zebrany==true)||liczenieCzas>0.5f)
		Koniec();
	}
	
	    public virtual void Koniec () {
	
		gameObject.SetActive(false);
		zebrany=false;
		przyciagaj=false;
		Org.AddKase();
	}
	
	    public virtual void OnTriggerEnter (Collider other) {
		if(other.gameObject.layer==13&&zebrany==false){
			zebrany=true;
			Destroy(gameObject.GetComponent<Collider>());
			Destroy(gameObject.GetComponent<Rigidbody>());
			
			liczenieCzas=0;
			przyciagaj=true;


     	}
	

	
	}
	
	    public virtual void Main () {
	
	}
}
