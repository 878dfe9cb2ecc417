using UnityEngine;

public class btnClickMenu : MonoBehaviour
{
    public int przeniesDo;
    public ObslMenu obsMenu;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
    /// <summary>
    /// Sends the page number przeniesDo set in the inspector to ObslMenu.ZmianaStron.
    /// </summary>
    void OnClick()
    {
        obsMenu.ZmianaStron(przeniesDo); 
    }
}
