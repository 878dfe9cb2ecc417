/*
 * Forwards a CarHit call to the obsAnim GameObject through SendMessage, adding no logic of its
 * own.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class szafaAnim : MonoBehaviour
{
	public GameObject obsAnim;
	
	public szafaAnim()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void CarHit()
	{
		obsAnim.SendMessage("CarHit");
	}
	
	public virtual void Main()
	{
		
	}
}
