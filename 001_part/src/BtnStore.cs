/*
 * On click, tints the background sprite with Color1 and sets the store's PodstrId to this button's
 * MyId.
 */
using UnityEngine;

public class BtnStore : MonoBehaviour {

    public UISprite Tlo;
    public Color Color1;
    public Color Color2;

    public Store StoreS;
    public int MyId;
	// Use this for initialization
	void Start () {
	
	}
    void OnClick()
    {
        Tlo.color = Color1;
        StoreS.PodstrId = MyId;
    }
}
