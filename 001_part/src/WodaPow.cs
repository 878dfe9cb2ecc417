/*
 * Plays a splash effect and sound when an object on layer 13 or 19 enters this trigger, with a
 * 0.3-second lockout so that entries close together give one splash. On start it loads the
 * "AtWoda" texture into a shared material reached through Org.instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class WodaPow : MonoBehaviour {
    public AudioClip plusk;
    public GameObject PluskAnim;
    public bool poczekaj;

    /// <summary>
    /// Definiuje domyślne stany początkowe.
    /// </summary>
    virtual public void Start () {
        Org.instance.ObslMenuS.MaterialWoda.mainTexture = (Texture2D)Resources.Load("AtWoda", typeof(Texture2D));

    }
	
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	virtual public void Update () {
		
	}

    virtual public IEnumerator Poczekaj()
    {
        yield return new WaitForSeconds(0.3f);
        poczekaj = false;
    }

    virtual public void OnTriggerEnter(Collider other)
    {
        // && binds tighter than ||, so this reads as (layer 13 and not waiting) or (layer 19 and
        // not waiting).
        if (other.gameObject.layer == 13 && !poczekaj || other.gameObject.layer == 19 && !poczekaj)
        {
            // The flag is set before the coroutine starts, and Poczekaj clears it 0.3 s later.
            poczekaj = true;
            StartCoroutine(Poczekaj());
            // The effect uses the entering object's x but this trigger's y and z, so it appears at
            // the trigger's surface.
            Instantiate(PluskAnim, new Vector3(other.gameObject.transform.position.x, transform.position.y, transform.position.z), transform.rotation);

            // Org.Asource2 is a shared source, so this replaces whatever clip it was playing.
            Org.Asource2.GetComponent<AudioSource>().clip = plusk;
            Org.Asource2.GetComponent<AudioSource>().Play();
        }
    }
}
