/*
 * On click, only raises the store's Select flag.
 */
using UnityEngine;

[System.Serializable]
public class btnSelectStore : MonoBehaviour
{
	public Store storeS;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnClick()
	{
		storeS.Select = true;
	}
	
	public virtual void Main()
	{
	}
}
