/*
 * Sets this transform's local z rotation to one of five fixed angles, one per method: -140, -90,
 * -45, 45 or 0 degrees. Only Cztery also starts skrMisje.Wylacz, so skrMisje must be assigned
 * before Cztery is called.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class wyrowanie : MonoBehaviour {
    public tabelkaBtnn skrMisje;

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

    virtual public void Zero()
    {
        transform.locRotEulZ(-140f);
    }

    virtual public void Jeden()
    {
        transform.locRotEulZ(-90f);
    }

    virtual public void Dwa()
    {
        transform.locRotEulZ(-45f);
    }

    virtual public void Trzy()
    {
        transform.locRotEulZ(45f);
    }

    virtual public void Cztery()
    {
        transform.locRotEulZ(0f);

        StartCoroutine(skrMisje.Wylacz());

    }

}
