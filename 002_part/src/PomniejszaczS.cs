/*
 * Pickup that drifts left along local x, is held at z = -0.08 every frame and destroys itself
 * after 3 seconds; a layer 13 contact while active destroys it and, when Org.instance.YouSkr
 * exists, may complete mission 32 and calls YouSkr.PomniejszIn.
 */
using UnityEngine;

[System.Serializable]
public class PomniejszaczS : MonoBehaviour { public float speed;
 public Transform trans;
 public float zycie;
 public PomniejszaczS (){speed = 1; }
 public void Start (){
trans = gameObject.transform;
     		}
	
	// Update is called once per frame
 public void  Update (){trans.Translate(-speed * Time.deltaTime , 0 ,0);
	float glebokosc;
	glebokosc = -0.08f;
	Vector3 poz;
poz = trans.position;
poz.z = glebokosc;
trans.position = poz;
		zycie += 1 * Time.deltaTime;
		 if(zycie > 3)
		 Destroy (	gameObject);
			}
 public void OnTriggerEnter (Collider other){
	 var prawda = true;
    if (other.gameObject.layer == 13 )
	{		
        if (gameObject.activeSelf == prawda)
        {
            // Mision32 runs before PomniejszIn, so it sees YouSkr.Pomniejsz as it was before this
            // pickup.
            if (Org.instance.YouSkr != null)
            {
                if (!Achiv.instance.MisjeDoOsiag[32])
                    Mision32();

                Org.instance.YouSkr.PomniejszIn();
            }

            Destroy(gameObject);
        }
    }
	}

 public void OnBecameInvisible (){ }

    public void Mision32()
    {
        var prawda = true;
        var wylosowana = false;
        // Mission 32 completes only when it is among WylosowaneMis, is not yet done and
        // YouSkr.Pomniejsz is already set; the whole array is then saved.
        for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
        {
            if (Achiv.instance.WylosowaneMis[i] == 32 && !Achiv.instance.MisjeDoOsiag[32] && wylosowana == false)
                wylosowana = true;
        }
        if (wylosowana == prawda && Org.instance.YouSkr.Pomniejsz == prawda)
        {
            Achiv.instance.MisjeDoOsiag[32] = true;
            Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
        }
    }
    

 public void Main(){}
}
