using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Wykrywacz : MonoBehaviour {
    public GameObject Kasownik;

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

    virtual public void OnTriggerEnter(Collider other)
    {
        // Layer 13 activates Kasownik only if it is inactive. Layer 19 objects with a Rigidbody
        // get Dostalem instead.
        if (other.gameObject.layer == 13 && !Kasownik.activeSelf)
        {
            Kasownik.SetActive(true);
        }
        else if( other.gameObject.layer == 19 && other.gameObject.GetComponent<Rigidbody>() != null){
            other.gameObject.SendMessage("Dostalem");

        }
    }

}
