/*
 * MonoBehaviour with no fields and an empty Main.
 */
using UnityEngine;

[System.Serializable]
public class obslugaStore : MonoBehaviour 
{
	public virtual  void  Main ()
	{
	}
	
}
