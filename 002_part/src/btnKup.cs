/*
 * On click, only raises the store's Kup flag.
 */
using UnityEngine;

[System.Serializable]
public class btnKup : MonoBehaviour
{
	public Store storeS;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnClick()
	{
		storeS.Kup = true;
	}
	
	public virtual void Main()
	{
	}
}
