/*
 * On click, opens a fixed web address in an in-app web view through the Prime31 Android plugin.
 */
using UnityEngine;

[System.Serializable]
public class btnOtherGames : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void OnClick()
	{
		Prime31.EtceteraAndroid.showWebView("http://www.evledor.com/our-games/");
	}
	
	public virtual void Main()
	{
	}
}
