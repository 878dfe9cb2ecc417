/*
 * Floor piece that, when touched by something on layer 13, deactivates itself, flags
 * domS.podlogaDotknieta, stores its height as Org.instance.podlogaY and plays a landing sound on a
 * randomly chosen source.
 */
using UnityEngine;

[System.Serializable]
public class PodlogaCzek : MonoBehaviour {
 public dom domS;
 public AudioClip ASpadaNorm;
 public AudioClip[] ASpadaRozjeb1;
 public GameObject[	]AObj1;
 public float rand;
 public float rand2;
 public PodlogaCzek (){} 
 public void Start (){}
 public void OnTriggerEnter (Collider other){
        var prawda = true;
        if (other.gameObject.layer == 13)
        {
            this.gameObject.SetActive(false);
            domS.podlogaDotknieta = true;
            Org.instance.podlogaY = this.transform.position.y;
            // With Org.Dopalacz set, the clip comes from ASpadaRozjeb1 at the same random index as
            // the source; otherwise ASpadaNorm is used.
            if (Org.Dopalacz == prawda)
            {
                     // Both arguments are ints, so this picks 0, 1 or 2 and AObj1 and
                     // ASpadaRozjeb1 need at least three entries.
                     rand = Random.Range(0, 3);
                    // The float overload gives a pitch between 0.8 and 1.5, for example 1.2 plays
                    // the clip a little higher and faster.
                    rand2 = Random.Range(0.8f, 1.5f );
                
                    AObj1[(int)rand].GetComponent<AudioSource>().clip = ASpadaRozjeb1[(int)rand];
                    AObj1[(int)rand].GetComponent<AudioSource>().pitch = rand2; 
                    AObj1[(int)rand].GetComponent<AudioSource>().Play();                
            }
            else if (Org.Dopalacz == false)
            {
                
                 rand = Random.Range(0, 3);
                rand2 = Random.Range(0.8f, 1.5f );
                AObj1[(int)rand].GetComponent<AudioSource>().clip = ASpadaNorm;
                
                // rand2 is drawn in this branch too, so the pitch stays in the same range as a
                // boosted landing.
                AObj1[(int)rand].GetComponent<AudioSource>().pitch = rand2; 
                AObj1[(int)rand].GetComponent<AudioSource>().Play();
            }
        }
    }

 public void Main(){}
}
