/*
 * Short-range projectile that drifts down its local y at speed (4 by default) and deactivates once
 * skala, its seconds-alive counter, reaches 0.2.
 */
using UnityEngine;

[System.Serializable]
public class PociskJuetPuck : MonoBehaviour {
 public Transform trans;
 public float speed;
 public GameObject Bomba;
 public GameObject Bomba2;
 public bool daleko;
 public float skala;
 public PociskJuetPuck (){speed = 4; } 
 public void Start () {
        trans = transform;
        Odliczaj();
    }

 public void Odliczaj() {
        skala = 0;
    }

 public void  Update (){trans.Translate(0 ,- speed * Time.deltaTime ,0);
    skala += 1 * Time.deltaTime;
        if (skala >= 0.2f)
            gameObject.SetActive(false);
			}
 public void OnTriggerEnter (Collider x){
	// Matches layer 8 or 17; each match resets skala, restarting the 0.2 s lifetime, while only
	// hits with distanceS under 1.4 crunch and hide the target.
	if(x.gameObject.layer == 8 && x.gameObject.layer  != 16 || x.gameObject.layer  == 17)
	{
        if (JetPuck.instance.distanceS < 1.4f)
        {
            Org.instance.SoundChrupp();
            x.gameObject.SetActive(false);
           
            Org.SpmSkrawki();
            Org.pozSkr = x.gameObject.transform.position;
        }
        skala = 0;
    }
		
	}

 public void Main(){}
}
