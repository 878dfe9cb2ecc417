/*
 * On click, sets the store's PlayerId to the fixed value 31.
 */
using UnityEngine;

[System.Serializable]
public class btnGetFree : MonoBehaviour
{
	public Store storeS;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnClick()
	{
		storeS.PlayerId = 31;
	}
	
	public virtual void Main()
	{
	}
}
