/*
 * Holds a player on layer 13 in place for 1.5 s when it enters, or sends "Dostalem" to a layer-19
 * object, and hold blocks new entries for 1 s after each. Unity runs OnTriggerEnter as a coroutine
 * because it returns IEnumerator. Petla pins the caught transform to its entry position every
 * frame while zlapany is true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class wodorost : MonoBehaviour {
    public bool hold;
    public Vector3 poz;
    public Transform zlap;
    public bool zlapany;

    /// <summary>
    /// Definiuje domyślne stany początkowe.
    /// </summary>
    virtual public void Start () {
		
	}
	
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	virtual public void Update () {
		
	}

    virtual public IEnumerator OnTriggerEnter(Collider other)
    {
     
       if (other.gameObject.layer == 13 && !hold)
        {

            if (Org.instance.YouSkr != null)
            {
                zlap = other.gameObject.transform;
                poz = zlap.position;
                zlapany = true;
                StartCoroutine(Petla());
                Org.instance.YouSkr.PradP2();
                Org.instance.YouSkr.Nurek.SetActive(false);
            }
            // The velocity is zeroed even when YouSkr is null, though then nothing is pinned.
            other.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);

            // hold lasts 1 s, so it ends before the player's 1.5 s hold does.
            StartCoroutine(Poczekaj());
            yield return new WaitForSeconds(1.5f);
            // Clearing zlapany stops Petla on its next frame.
            zlapany = false;
            Org.instance.Duszek.transform.PosX(0f); //To jest, by naprawić game overa w tym fragmencie.
        }
        else if (other.gameObject.layer == 19 && !hold)
        {
            StartCoroutine(Poczekaj());
            other.gameObject.SendMessage("Dostalem");

        }





    }

     virtual public IEnumerator Petla()
    {


                                                    // The loop also ends if the caught transform is
                                                    // destroyed.
                                                    while (zlapany && zlap != null)
                                                    {


                                                            zlap.position = poz;
                                                              
                                        
                                                            yield return null;
                                                    }

    }

    virtual public IEnumerator Poczekaj()
    {
        // While hold is true, both branches of OnTriggerEnter ignore new entries.
        hold = true;
        yield return new WaitForSeconds(1f);
        hold = false;
    }

}
