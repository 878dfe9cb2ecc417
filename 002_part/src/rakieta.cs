/*
 * Moves a projectile along its local x axis, in the negative direction when ifL is set, and rocks
 * it about z between -ampli and ampli. It destroys itself once past x = 10 (or -10 when ifL is
 * set) while travelling that way. When a layer 13 object enters its trigger, it kills the player
 * through Org.instance.YouSkr unless one of four flags is set, may count toward mission 10, and
 * runs Dostalem. Dostalem stops the hitbox and particles, spawns the explosion prefabs and
 * destroys the object five seconds later. Any layer 8 or 17 object it touches is handed to Org and
 * deactivated.
 */
using UnityEngine;
using System.Collections;

public class rakieta : MonoBehaviour {
	public GameObject empty;
	public bool zabity;
	public float speed = 1f;
	public Transform trans;
	public float timeS = 10;
	public float ampli = 20;
	public float skala;
	public bool blokada;
	public bool ifL;
	
	public GameObject boom;
	
	public GameObject partikle, SprAnim;
	public ParticleSystem partklMy;
	
	public SphereCollider kol;
	
	public virtual void Start () {
		trans = this.transform;
	}
	
	public virtual void Update () {
		if(!ifL && !zabity){
		trans.Translate(speed * Time.deltaTime, 0, 0, Space.Self);
		}else if(ifL == true && !zabity){
		trans.Translate(-speed * Time.deltaTime, 0, 0, Space.Self);
		}
		
		
		// skala ping-pongs between 0 and 1 at timeS per second. With the default 10, each swing
		// takes about 0.1 s, and overshoot past either end is undone on the next frame.
		if(!blokada)
		skala += timeS * Time.deltaTime;
		else if(blokada == true)
		skala -= timeS * Time.deltaTime;
		
		if(skala >= 1)
		blokada = true;
		else if(skala <= 0)
		blokada = false;
		
		
		// skala 0 gives -ampli, 0.5 gives 0, and 1 gives +ampli (±20 degrees by default). Lerp
		// clamps, so overshoot holds at the ends.
		float test = Mathf.Lerp(-ampli, ampli, skala);
		
	Vector3 t = trans.localEulerAngles;
	t.z = test;
	trans.localEulerAngles = t;
			
		if(trans.position.x > 10 && ifL == false)
		Destroy(this.gameObject);
		else if(trans.position.x < -10 && ifL == true)
		Destroy(this.gameObject);
	}
	
	public virtual IEnumerator Dostalem(){
		kol.enabled = false;
		Org.Boom3();
		partklMy.loop = false;
		partklMy.emissionRate = 0;
		
// Setting zabity stops the translation in Update, but the rocking and the bounds check still run
// until Destroy.
zabity = true;
		
		Instantiate(partikle, this.transform.position, this.transform.rotation);
		Instantiate(boom, this.transform.position, this.transform.rotation);
		SprAnim.SetActive(false);
		
			yield return new WaitForSeconds(5);
		Destroy(this.gameObject);
	}
	
	public virtual void OnTriggerEnter(Collider other){
			if(other.gameObject.layer == 13 && zabity == false){
				if(Org.instance.YouSkr != null)
				if(!Org.instance.YouSkr.grubas && !Org.instance.YouSkr.kostekLodu && !Org.instance.YouSkr.Halk && !Org.instance.YouSkr.dopalacz){
				StartCoroutine(Dostalem());
		     Org.instance.YouSkr.ZabijMniee();
				}else
				StartCoroutine(Dostalem());
				
				// zm limits Mision10 to one call per hit, even if 10 appears several times in
				// WylosowaneMis.
				var zm=default( bool);
				for(var x = 0; x <= Achiv.instance.WylosowaneMis.Length - 1; x++)
				{
					if(Achiv.instance.WylosowaneMis[x] == 10 && !Achiv.instance.MisjeDoOsiag[10] && zm == false){
                      Mision10();
						zm = true;
        			}
				}
				
				zabity = true;
				StartCoroutine(Dostalem());
				kol.enabled = false;
			}else if(other.gameObject.layer == 8 || other.gameObject.layer == 17){
				Org.SpmSkrawki();
				Org.pozSkr = other.gameObject.transform.position;
				other.gameObject.SetActiveRecursively(false);
			}
	}
	
	 /// <summary>
	 /// Counts in Org.instance.Mision10. From the third count on, it marks mission 10 done and
	 /// saves the whole MisjeDoOsiag array.
	 /// </summary>
	 public virtual void Mision10() {
		Org.instance.Mision10 = Org.instance.Mision10 + 1;
		if(Org.instance.Mision10 >= 3)
		{
			Achiv.instance.MisjeDoOsiag[10] = true;
		    Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}
}
