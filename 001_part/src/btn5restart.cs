using UnityEngine;

public class btn5restart : MonoBehaviour 
{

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
        // Reloads by scene name; "scena002" must be listed in the build settings.
        Application.LoadLevel("scena002");
    }
}
