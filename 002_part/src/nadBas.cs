/*
 * Trigger that takes the player out of water mode. On the first layer 13 contact it caches that
 * object and its You script; on each entry it clears JestemWWodzie, disables You and turns gravity
 * back on.
 */
using UnityEngine;
using System.Collections;

public class nadBas : MonoBehaviour {
	public bool poczekaj;
    public You YouS;
    public GameObject Player;
	public bool wWodzie;
	public Rigidbody rig;
	
		public virtual void Start () {
	}
	
		public virtual IEnumerator Poczekaj () {
		yield return new WaitForSeconds(0.3f);
		poczekaj=false;
	}
	
		// Update is called once per frame
		public virtual void Update () {
	
	}
    
          
		public virtual void OnTriggerEnter (Collider other) {
		
		if(other.gameObject.layer==13){
        // poczekaj stays true for 0.3 seconds after each entry.
        poczekaj=true;
		StartCoroutine(Poczekaj());
        if(Player==null){
            Player=other.gameObject;
            YouS=(You)Player.GetComponent(typeof(You));
			rig=Player.GetComponent<Rigidbody>();
        }
		if(YouS!=null)NAdWoda();
		}
	}
	
		public virtual void NAdWoda () {
		YouS.JestemWWodzie=false;
		YouS.enabled=false;
		Player.GetComponent<Rigidbody>().useGravity=true;
	}
	
		public virtual void Main () {
	
	}
}
