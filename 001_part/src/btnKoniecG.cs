/*
 * On click, sends "KWyjscie" to OrgObj and then deactivates MisionObj.
 */
using UnityEngine;

public class btnKoniecG : MonoBehaviour {
    public Org OrgS;
    public GameObject OrgObj;
    public GameObject MisionObj;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	void OnClick () 
    {
        OrgObj.SendMessage("KWyjscie");
        MisionObj.SetActive(false);
	}
}
