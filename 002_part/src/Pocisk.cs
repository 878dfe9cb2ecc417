/*
 * Straight projectile: Start caches the transform and destroys the object after lifeTime seconds,
 * Update moves it along local x, and a trigger hit on an Enemy, Szyba or Sciana tagged object ends
 * it, while other tags let it pass through.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Pocisk : MonoBehaviour { public float lifeTime;
 public float speed;
 public Transform trans;
 public GameObject PSzyba; 
	// Use this for initialization
 public Pocisk (){lifeTime = 1;
speed = 20; }

 public IEnumerator Start () { 
trans = gameObject.transform;
yield return 	 new WaitForSeconds(lifeTime);
	Destroy (gameObject);
		}
	
	// Update is called once per frame
	 public void  Update (){trans.Translate( speed * Time.deltaTime ,0 ,0);
			}
 public void OnTriggerEnter (Collider other){
        if (other.gameObject.tag == "Enemy")
        {
            other.gameObject.SendMessage("Dostalem");
            Destroy(gameObject);
        }
        else if (other.gameObject.tag == "Szyba")
    {Destroy(other.gameObject	 )						;
     Vector3 pozycja;
 	// Destroy takes effect at the end of the frame, so the glass object's pose can still be read
 	// after the call above.
 	pozycja = other.gameObject.transform.position;
	Quaternion rotacja;
	rotacja = other.gameObject.transform.rotation;
	Instantiate(PSzyba, pozycja , rotacja);
	Destroy(gameObject);
    }else if(other.gameObject.tag == "Sciana") Destroy(gameObject);
	}

 public void Main(){}
}
