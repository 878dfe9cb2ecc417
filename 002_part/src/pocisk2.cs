/*
 * Physics projectile that gets one impulse of speed along its local x in Start and then flies
 * under its Rigidbody. On collision it sends Dostalem to an Enemy, replaces a Szyba with a PSzyba
 * prefab at the same pose, or spawns bomba at a Sciana's position and rotation, destroying itself
 * in each case.
 */
using UnityEngine;

[System.Serializable]
public class pocisk2 : MonoBehaviour { public float speed;
 public GameObject bomba;
 public GameObject PSzyba; 
 public pocisk2() {speed = 1; }

 public void Start (){
  GetComponent<Rigidbody>().AddRelativeForce( speed , 0 , 0 , ForceMode.Impulse) ;
     		}
	
	// Update is called once per frame
 public void  Update (){    
			}
 public void OnCollisionEnter (Collision other){
	 if(other.gameObject.tag == "Enemy")
	{other.gameObject.SendMessage("Dostalem");
	Destroy(gameObject);
}
else if(other.gameObject.tag == "Szyba"){
		Destroy(other.gameObject);
						Vector3 pozycja;
			 	pozycja = other.gameObject.transform.position;
				Quaternion rotacja;
				rotacja = other.gameObject.transform.rotation;
				Instantiate(PSzyba, pozycja , rotacja);	
				Destroy(gameObject);}
			else if (other.gameObject.tag == "Sciana") {
		var pozycj = other.gameObject.transform.position;
				var rotacj = other.gameObject.transform.rotation;				
		Instantiate(bomba, pozycj , rotacj);
		
				Destroy(gameObject);
		
}
	}

 public void Main(){}
}
