/*
 * Calls the static statTest.test once when this component starts, and does nothing more.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class testaaa : MonoBehaviour
{
	public testaaa()
	{
	}
	
	public virtual void Start()
	{
		statTest.test();
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
		
	}
}
