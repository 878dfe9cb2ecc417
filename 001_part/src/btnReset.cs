using UnityEngine;

public class btnReset : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        // Only raises the static Org.Reset flag; this handler does nothing else.
        Org.Reset = true;
    }
}
