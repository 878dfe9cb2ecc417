/*
 * On click, sends "WysOut" to panExit through SendMessage.
 */
using UnityEngine;

[System.Serializable]
public class btn_exitTotal : MonoBehaviour
{
	public GameObject panExit;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		panExit.SendMessage("WysOut");
	}
	
	public virtual void Main()
	{
	}
}
