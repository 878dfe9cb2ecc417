using UnityEngine;

public class btn_exitTotal : MonoBehaviour {

    public GameObject panExit;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnClick()
    {
        // SendMessage finds WysOut by name at runtime, so renaming it there breaks this silently.
        panExit.SendMessage("WysOut");
    }
}
