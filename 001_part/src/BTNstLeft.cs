using UnityEngine;

public class BTNstLeft : MonoBehaviour {
    public Store storeS;
	// Use this for initialization
	void Start () 
    {

	}
	
    /// <summary>
    /// Raises Store.WTyl so the store pages back one step.
    /// </summary>
    void OnClick() 
    {
        storeS.WTyl = true;
	}
}
