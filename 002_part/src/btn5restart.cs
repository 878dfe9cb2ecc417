/*
 * On click, reloads the scene named "scena002" by name.
 */
using UnityEngine;

[System.Serializable]
public class btn5restart : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		Application.LoadLevel("scena002");
	}
	
	public virtual void Main()
	{
	}
}
