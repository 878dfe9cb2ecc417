/*
 * Coin that waits in place until something sets dawaj, then flies from a point one unit below it
 * toward Org.PozYou. At the end it hides, returns to its starting local position and calls
 * Org.AddKase. Clearing dawaj makes it idle again until dawaj is set once more.
 */
using UnityEngine;

public class moneta4 : MonoBehaviour {
	public Transform trans;
	public float poczekaj;
	public bool blok;
	public bool a;
	public float odleglosc;
	public Vector3 randPoz;
	public float speedo;
	public float newX;
	public float newY;
	public float speedT;
	public float skala1;
	public float speed2;
	public float liczenieCzas;
	public Vector3 myLokPoz;
	public bool dawaj;

	// Use this for initialization
    public moneta4(){
		poczekaj=1;
		odleglosc=100;
		speedo=5;
	}
	
		public virtual void Start () {
		trans=gameObject.transform;
		myLokPoz=trans.localPosition;
	}
	
			public virtual void Update () {
	
		Move();
	}
	
		public virtual void Move () {
		
		if (dawaj==true){

		if(a==false){
		a=true;
		randPoz=new Vector3(trans.position.x,trans.position.y-1,trans.position.z );
		float rand=Random.Range(0.01f,0.34f);
		speedT=5;
		}
		if(blok ==true)return;
		odleglosc=(Org.PozYou-trans.position).sqrMagnitude;
		// This coin is quicker than the others: skala1 reaches 1 after 0.2 seconds, and the
		// timeout fires after 0.5 seconds because liczenieCzas grows 1 per second.
		skala1+=5*Time.deltaTime;
		liczenieCzas +=  1*Time.deltaTime;
		newX=Mathf.Lerp(randPoz.x,Org.PozYou.x,skala1);
		newY=Mathf.Lerp(randPoz.y,Org.PozYou.y,skala1);
		speedo=Mathf.Lerp(speedT,10,skala1);
		trans.position=Vector3.Lerp(trans.position,new Vector3(newX,newY,randPoz.z),speedo*Time.deltaTime);
		if(speedo>0.01f)speedo-=0.5f;
		if((odleglosc<0.4f&&skala1>0.9f)||liczenieCzas>0.5f){
			gameObject.SetActive(false);
			liczenieCzas=0;
			dawaj=false;
			trans.localPosition=myLokPoz;
			Org.AddKase();
		}
		}
	}
	
		public virtual void Main () {
	
	}
}
