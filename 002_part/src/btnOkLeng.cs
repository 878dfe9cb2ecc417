/*
 * On click, starts SkrMatka.Wejscie as a coroutine hosted on this button, so deactivating this
 * object stops it.
 */
using UnityEngine;

[System.Serializable]
public class btnOkLeng : MonoBehaviour
{
	public LangSkr SkrMatka;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnClick()
	{
		StartCoroutine(SkrMatka.Wejscie());
	}
	
	public virtual void Main()
	{
	}
}
