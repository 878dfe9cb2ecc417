/*
 * Collectible coin that can be restored and reused. Start records its starting local position and
 * registers its sphere collider in Org.instance.MonetyLista. When a layer 13 object enters,
 * OnTriggerEnter freezes its physics, starts the Move coroutine that pulls it toward Org.PozYou
 * and updates the coin count on its dom. Koniec then hides it and calls Org.AddKase, and Reset
 * puts it back.
 */
using UnityEngine;
using System.Collections;

public class moneta : MonoBehaviour {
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
	public dom MojDom;
	public float liczenieCzas;
	// Use this for initialization
    public moneta(){
		speed=5;
		time=0.1f;
	}
	
		public virtual void Start () {
		trans=gameObject.transform;
		pozPoczatek=trans.localPosition;
		myKol=(SphereCollider)gameObject.GetComponent(typeof(SphereCollider));
		speed=10;
		myKol.radius=Org.MonKolSiz;
		// The collider goes into the first null slot; if no slot is null, it is not registered.
		for (int i=0;i<=Org.instance.MonetyLista.Length-1;i++){
			if (Org.instance.MonetyLista[i]==null){
				Org.instance.MonetyLista[i]=myKol;
				break;
			}
		}
		
	}
	
		public virtual void Update () {
	
	}
    
         
    /// <summary>
    /// Uses trans, pozPoczatek and myKol from Start, so it must not run before Start.
    /// </summary>
    public virtual void Reset()
    {
        przyciagaj = false;
        zebrany = false;
        trans.localPosition = pozPoczatek;
        myKol.radius = Org.MonKolSiz;
        myKol.enabled = true;
    }
    
         
		public virtual  IEnumerator Move () {
		while(przyciagaj ==true){
			odleglosc = (Org.PozYou-trans.position).sqrMagnitude;
			// Each frame the coin covers speed*deltaTime of the remaining gap; with speed 10 at 60
			// fps that is about 17 percent.
			trans.position=Vector3.Lerp(trans.position, new Vector3(Org.PozYou.x,Org.PozYou.y,trans.position.z),speed*Time.deltaTime);
			liczenieCzas +=  0.5f*Time.deltaTime;
			if((odleglosc<=0.05f&&zebrany==true)||liczenieCzas>0.5f)
			Koniec();
			yield return null;
		}
	}
    
         
    public virtual void Koniec()
    {
        gameObject.SetActive(false);
        zebrany = false;
        przyciagaj = false;
        Org.AddKase();
    }
    
         
		public virtual void OnTriggerEnter (Collider other) {
		if(other.gameObject.layer==13&&zebrany==false){
			zebrany=true;
			GetComponent<Rigidbody>().isKinematic = true;
			myKol.enabled=false;
			liczenieCzas=0;
			przyciagaj=true;
			StartCoroutine(Move());
			if(MojDom!=null){
				if(MojDom.LiczbaMonetTemp>0)MojDom.LiczbaMonetTemp = MojDom.LiczbaMonetTemp - 1;
				if(MojDom.LiczbaMonetTemp<=0&&MojDom.podlogaDotknieta==false)MojDom.dawaj=true;
			}
		}
	

	
	}
	
		public virtual void Main () {
	
	}
}
