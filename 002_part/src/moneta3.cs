/*
 * Coin driven every frame from Update. It aims at a point half a unit above where it first moved,
 * blended toward Org.PozYou, then hides itself and calls Org.AddKase. Deactivating the object
 * stops Update, which ends the flight.
 */
using UnityEngine;

public class moneta3 : MonoBehaviour {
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

	// Use this for initialization
    public moneta3(){
		poczekaj=1;
		odleglosc=100;
		speedo=5;
	}
	
		public virtual void Start () {
		trans=gameObject.transform;
	}
	
		public virtual void Update () {
	
		Move();
	}
	
		public virtual void Move () {
		
		

		if(a==false){
		a=true;
		randPoz=new Vector3(trans.position.x,trans.position.y+0.5f,trans.position.z );
		float rand=Random.Range(0.01f,0.34f);
		speedT=2;
		}
		if(blok ==true)return;
		odleglosc=(Org.PozYou-trans.position).sqrMagnitude;
		skala1+=1.5f*Time.deltaTime;
		liczenieCzas +=  0.5f*Time.deltaTime;
		newX=Mathf.Lerp(randPoz.x,Org.PozYou.x,skala1);
		newY=Mathf.Lerp(randPoz.y,Org.PozYou.y,skala1);
		// speedo rises from 2 to 10 as skala1 goes from 0 to 1, so the coin speeds up as it closes
		// in.
		speedo=Mathf.Lerp(speedT,10,skala1);
		trans.position=Vector3.Lerp(trans.position,new Vector3(newX,newY,randPoz.z),speedo*Time.deltaTime);
		if(speedo>0.01f)speedo-=0.5f;
		if((odleglosc<0.3f&&skala1>0.9f)||liczenieCzas>0.5f){
			gameObject.SetActive(false);
			liczenieCzas=0;
			Org.AddKase();
		}
	}
	
		public virtual void Main () {
	
	}
}
