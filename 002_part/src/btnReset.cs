/*
 * On click, only raises the static Org.Reset flag.
 */
using UnityEngine;

[System.Serializable]
public class btnReset : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		Org.Reset = true;
	}
	
	public virtual void Main()
	{
	}
}
