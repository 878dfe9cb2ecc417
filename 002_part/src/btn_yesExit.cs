/*
 * On click, quits the application; the editor ignores Application.Quit.
 */
using UnityEngine;

[System.Serializable]
public class btn_yesExit : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		Application.Quit();
	}
	
	public virtual void Main()
	{
	}
}
