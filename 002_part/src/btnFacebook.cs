/*
 * On click, opens a fixed web address in an in-app web view through the Prime31 Android plugin.
 */
using UnityEngine;

[System.Serializable]
public class btnFacebook : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void OnClick()
	{
		Prime31.EtceteraAndroid.showWebView("http://www.facebook.com/evledorgames");
	}
	
	public virtual void Main()
	{
	}
}
