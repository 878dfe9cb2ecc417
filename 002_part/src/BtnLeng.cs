/*
 * On click, passes this button's id both to the parent language chooser and to the menu's language
 * setter.
 */
using UnityEngine;

[System.Serializable]
public class BtnLeng : MonoBehaviour
{
	public LangSkr SkrMatka;
	public int id;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnClick()
	{
		// The chooser is told first; then the same id goes to the menu through the Org singleton,
		// so Org.instance must exist.
		SkrMatka.Wyb(id);
		
		Org.instance.ObslMenuS.Jezyk(id);
	}
	
	public virtual void Main()
	{
	}
}
