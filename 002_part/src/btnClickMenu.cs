/*
 * On click, asks obsMenu to switch to page przeniesDo, which is set per button in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class btnClickMenu : MonoBehaviour
{
	public int przeniesDo;
	
	public ObslMenu obsMenu;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		obsMenu.ZmianaStron(przeniesDo);
	}
	
	public virtual void Main()
	{
	}
}
