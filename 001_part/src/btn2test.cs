using UnityEngine;

public class btn2test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    void OnClick()
    {
        // Only raises a static flag; ObslugaStoreCS is expected to act on it.
        ObslugaStoreCS.zakup2 = true;
    }
}
