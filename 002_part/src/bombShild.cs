/*
 * Turns off objects on layers 8, 17 or 27 entering its trigger, then calls Org.SpmSkrawki and
 * stores their position in Org.pozSkr; active layer-16 objects get Dostalem.
 */
using UnityEngine;
public class bombShild : MonoBehaviour
{
	public void Start () 
	{
		
	}
	
	public void Update () 
	{
		
	}
	
	public void OnTriggerEnter(Collider other)
	{
		bool a = true;
		if(other.gameObject.layer == 8 || other.gameObject.layer == 17 || other.gameObject.layer == 27)//Usuwanie pocisków 2D
		{
			other.gameObject.SetActive(false);
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
		}
		else if(other.gameObject.layer == 16 && other.gameObject.activeSelf == a)//MContact 3D
		{
			other.gameObject.SendMessage("Dostalem");
		}
	}
	 
	 
}
