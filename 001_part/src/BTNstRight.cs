using UnityEngine;

public class BTNstRight : MonoBehaviour {
    public Store storeS;
	// Use this for initialization
	void Start () {
	
	}
	
    /// <summary>
    /// Raises Store.Wprzod so the store pages forward one step.
    /// </summary>
    void OnClick()
    {
        storeS.Wprzod = true;
	}
}
