using UnityEngine;

public class btnGetFree : MonoBehaviour
{
    public Store storeS;
	// Use this for initialization
	void Start () 
    {
	
	}

    /// <summary>
    /// Sets a fixed PlayerId of 31 on the store.
    /// </summary>
    void OnClick()
    {
        storeS.PlayerId = 31;
    }
}
