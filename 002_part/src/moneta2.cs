/*
 * Coin that, while Move runs as a coroutine, flies from a random point near its start to
 * Org.PozYou. It then hides itself, adds one to Org.destrScore and calls Org.AddKase.
 */
using UnityEngine;
using System.Collections;

public class moneta2 : MonoBehaviour {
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
    public moneta2(){
		poczekaj=1;
		odleglosc=100;
		speedo=5;
	}
	
		public virtual void Start () {
		trans=gameObject.transform;
	}
	
		public virtual void Update () {
	
		
	}
	
		public virtual IEnumerator Move () {
		
		

		if(a==false){
			if(trans==null)trans=gameObject.transform;
			a=true;
		// x and y each get an offset in [-2.01, 2.34); a keeps this block from running again.
		randPoz=new Vector3(trans.position.x+Random.Range(-2.01f,2.34f),trans.position.y+Random.Range(-2.01f,2.34f),trans.position.z );
		float rand=Random.Range(0.01f,0.34f);
		speedT=5;
		}
		while(blok ==false){
		odleglosc=(Org.PozYou-trans.position).sqrMagnitude;
		// skala1 grows 1.5 per second, so the aim point reaches Org.PozYou after about 0.67
		// seconds, because Mathf.Lerp clamps t to 1.
		skala1+=1.5f*Time.deltaTime;
		liczenieCzas +=  0.5f*Time.deltaTime;
		
		newX=Mathf.Lerp(randPoz.x,Org.PozYou.x,skala1);
		newY=Mathf.Lerp(randPoz.y,Org.PozYou.y,skala1);
		speedo=Mathf.Lerp(speedT,10,skala1);
		trans.position=Vector3.Lerp(trans.position,new Vector3(newX,newY,randPoz.z),speedo*Time.deltaTime);
		if(speedo>0.01f)speedo-=0.5f;
		// liczenieCzas grows 0.5 per second, so the flight ends after about one second even if the
		// coin never gets close.
		if((odleglosc<0.4f&&skala1>0.9f)||liczenieCzas>0.5f){
			gameObject.SetActive(false);
			liczenieCzas=0;
			Org.destrScore +=1;
			blok =true;
			Org.AddKase();
		}
		yield return null;
		}
	}
	
		public virtual void Main () {
	
	}
}
