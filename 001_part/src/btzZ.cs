using UnityEngine;

public class btzZ : MonoBehaviour {
    public GameObject Matka;
	// Use this for initialization
	void Start () {
	
	}
    void OnClick()
    {
        // Sends Zamknij by name to Matka, which must define that method.
        Matka.SendMessage("Zamknij");
    }
}
