using UnityEngine;

public class btn_yesExit : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {

	}

    /// <summary>
    /// Quits the application; this has no effect in the editor.
    /// </summary>
    void OnClick()
    {
        Application.Quit();
    }
}
