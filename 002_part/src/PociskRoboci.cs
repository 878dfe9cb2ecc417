/*
 * Enemy projectile that flies along local x, leftward unless prawy is set, and destroys itself
 * after 5 seconds; hitting a Sciana spawns one bomba, and hitting the Player sends Dostalem once,
 * both ending the projectile.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PociskRoboci : MonoBehaviour { public bool prawy;
 public float speed;
 public Transform trans;
 public GameObject bomba;
 public bool koniec;
 public bool zestrzellil;
 public PociskRoboci (){} 
 public IEnumerator Start () {
trans = gameObject.transform;
yield return new WaitForSeconds( 5);
	Destroy (gameObject);
 }
	
	// Update is called once per frame
 public void  Update (){if(prawy == false)
	trans.Translate(-speed * Time.deltaTime , 0 ,0);
			else trans.Translate(speed * Time.deltaTime , 0 ,0);
			}
 public void OnTriggerEnter (Collider other){
	 if(other.gameObject.tag == "Sciana"){ 
		// koniec and zestrzellil stop a second trigger in the same frame from acting twice, since
		// Destroy only takes effect at frame end.
		if(koniec == false){
			koniec = true;
		  Instantiate(bomba, transform.position , transform.rotation);
		}
		Destroy(gameObject);
	}
	else if(other.gameObject.tag == "Player"){
		if(other.gameObject != null)
		{
		    if(zestrzellil == false){
				zestrzellil = true;
		other.gameObject.SendMessage("Dostalem");
			}
	}
	Destroy(gameObject);
	}


	}

 public void Main(){}
}
