/*
 * Launches this rigidbody toward the player position Org.PozYou once wLocie is set, and while
 * wLocie stays true its collisions send "Dostalem" to what it hits. Update starts Move2 every
 * frame, but Move2 acts only when wLocie is true and Power is false. Nothing in this class clears
 * Power, so the launch happens once per instance unless Power is reset from outside.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class wLocieKill : MonoBehaviour {
    public bool wLocie;

    public bool Power;

    /// <summary>
    /// Definiuje domyślne stany początkowe.
    /// </summary>
    virtual public void Start () {
		
	}
	
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	virtual public void Update () {

        StartCoroutine(Move2());
	}

    virtual public IEnumerator Move2()
    {
       
        
                                                    if (wLocie && !Power)
                                                {
                                                Power = true;


                                                // The target y is randomized from 0.21 below to 0.91
                                                // above the player's y, spreading the throws
                                                // vertically.
                                                Vector3 doPlay = new Vector3(Org.PozYou.x, Org.PozYou.y + Random.Range(-0.21f, 0.91f), Org.PozYou.z);
                                                Vector3 kierunek = doPlay - transform.position;
                                                // Normalizing makes the impulse magnitude 10
                                                // whatever the distance.
                                                kierunek = kierunek.normalized;
                                                
                                                GetComponent<Rigidbody>().AddForce(kierunek * 10f, ForceMode.Impulse);
                            
                                                // wLocie is cleared 0.6 s after the launch, which
                                                // ends the window in which collisions count.
                                                yield return new WaitForSeconds(0.6f);
                                                
                                                    wLocie = false;
                                            
                                                }



    }

    virtual public void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.layer == 13 && wLocie)
        {
           

            // Cleared first so that further contacts in the same flight do nothing.
            wLocie = false;
            // The layer-13 object gets this object as the message argument, and then this object
            // sends Dostalem to itself.
            other.gameObject.SendMessage("Dostalem", gameObject); //Wroga


            if (gameObject != null)
            {
                 gameObject.SendMessage("Dostalem"); //Siebie
            }

        }

        else if (other.gameObject.GetComponent<Rigidbody>() != null && other.gameObject.layer == 19 && wLocie
            || other.gameObject.layer == 16 && wLocie)
        {
            other.gameObject.SendMessage("Dostalem");
        }

    }

}
