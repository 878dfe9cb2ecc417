/*
 * Projectile moving along local x at speed (4 by default) that counts as daleko after 0.2 s and
 * deactivates after 0.7 s in total. A hit on layer 8 or 17 crunches and hides the target, spawning
 * Bomba only while the shot is not yet daleko; a hit on layer 19 moves and restarts the shared
 * Org.BombCosObj and triggers Org.Boom3 at the shot's position with size 1.1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PociskUfo : MonoBehaviour { public Transform trans;
 public float speed;
 public GameObject Bomba;
 public GameObject Bomba2;
 public bool daleko;
 public PociskUfo (){speed = 4; } 
 public void Start () {
        trans = transform;
        // Start runs once per component, and deactivation stops the coroutine, so a reactivated
        // shot does not restart this countdown or reset daleko.
        StartCoroutine(Odliczaj());
    }

 public IEnumerator Odliczaj(){
        daleko = false;
        yield return new WaitForSeconds(0.2f);
        daleko = true;
        yield return new WaitForSeconds(0.5f);
        gameObject.SetActive(false);
    }

 public void  Update (){trans.Translate(speed * Time.deltaTime ,0 ,0);
			}
 public void OnTriggerEnter (Collider x){
	if(x.gameObject.layer == 8 && x.gameObject.layer  != 16 || x.gameObject.layer  == 17)
	{
        Org.instance.SoundChrupp();
        x.gameObject.SetActive(false);
        if (daleko == false)
        {
            Instantiate(Bomba, x.transform.position, x.transform.rotation);
        }
        gameObject.SetActive(false);
    }else if (x.gameObject.layer == 19)
    {
        gameObject.SetActive(false);
        Org.BombCosObj.SetActive(false);
        Org.BombCosObj.transform.position = trans.position;
        Org.BombCosObj.SetActive(true);
       Org.instance.BombCosObjS.start = true;
        Org.Boom3size = 1.1f;
        Org.Boom3Poz =  trans.position;
            Org.Boom3();
    }
		
	}

 public void Main(){}
}
