/*
 * Empty MonoBehaviour whose Start, Update and Main do nothing, holding no state.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class Touch2 : MonoBehaviour
{
	public Touch2()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
		
	}
}
