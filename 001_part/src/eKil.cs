/*
 * Start, Update and Dostalem are empty virtual methods, so this component has no effect.
 */
using UnityEngine;

[System.Serializable]
public class eKil : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Dostalem ()
	{
	}
}
