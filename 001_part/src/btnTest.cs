using UnityEngine;

public class btnTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
    /// <summary>
    /// Only raises a static flag; ObslugaStoreCS is expected to act on it.
    /// </summary>
    void OnClick()
    {
        ObslugaStoreCS.zakup1 = true;
    }
}
