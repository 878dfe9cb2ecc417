/*
 * On click, sends "Kupuje" to AndrObj with this button's idZakupu as argument.
 */
using UnityEngine;

public class btnKupRemovAd : MonoBehaviour {
    public int idZakupu;
    public GameObject AndrObj;
	// Use this for initialization
	void Start () 
    {
	
	}
    void OnClick()
    {
        AndrObj.SendMessage("Kupuje", idZakupu);
    }
}
