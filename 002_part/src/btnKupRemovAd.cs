/*
 * On click, sends "Kupuje" with idZakupu to AndrObj through SendMessage, so a receiver with that
 * name must exist there.
 */
using UnityEngine;

[System.Serializable]
public class btnKupRemovAd : MonoBehaviour
{
	public int idZakupu;
	public GameObject AndrObj;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnClick()
	{
		AndrObj.SendMessage("Kupuje", idZakupu);
	}
	
	public virtual void Main()
	{
	}
}
