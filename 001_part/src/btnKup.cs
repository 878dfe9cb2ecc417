using UnityEngine;

public class btnKup : MonoBehaviour {

    public Store storeS;
	// Use this for initialization
	void Start () 
    {
	
	}
    /// <summary>
    /// Raises Store.Kup; the Store reacts to the flag and does the purchase.
    /// </summary>
    void OnClick()
    {
        storeS.Kup = true;
    }
}
