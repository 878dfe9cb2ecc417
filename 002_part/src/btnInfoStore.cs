/*
 * On click, raises the store's info flag and then hides this button.
 */
using UnityEngine;

[System.Serializable]
public class btnInfoStore : MonoBehaviour
{
	public Store storeS;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnClick()
	{
		storeS.info = true;
		gameObject.SetActive(false);
	}
	
	public virtual void Main()
	{
	}
}
