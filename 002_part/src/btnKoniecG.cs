/*
 * On click, sends "KWyjscie" to OrgObj through SendMessage and hides the mission panel.
 */
using UnityEngine;

[System.Serializable]
public class btnKoniecG : MonoBehaviour
{
	public Org OrgS;
	public GameObject OrgObj;
	public GameObject MisionObj;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnClick()
	{
		OrgObj.SendMessage("KWyjscie");
		
		MisionObj.SetActive(false);
	}
	
	public virtual void Main()
	{
	}
}
