/*
 * On click, shows the achievements screen only when the player is signed in to Play Game Services,
 * and does nothing otherwise.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btn_achiv : MonoBehaviour
{
	public bool poczka;
	
	public virtual void Start()
	{
	}
	
	public virtual void OnClick()
	{
		if(Prime31.PlayGameServices.isSignedIn() == true)
		{
			Prime31.PlayGameServices.showAchievements();
		}
	}
	
	/// <summary>
	/// Run as a coroutine, this sets poczka true for one second.
	/// </summary>
	public virtual IEnumerator pocz()
	{
		poczka = true;
		
		yield return new WaitForSeconds(1);
		poczka = false;
	}
		
	public virtual void Main()
	{
	}
}
