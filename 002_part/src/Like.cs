/*
 * Three matching click handlers each open a page in an Android web view. After 1.5 s, each one
 * saves its own clicked flag, hides matka, adds nagroda (200) to the coin total and saves that
 * total.
 */
using System;
using UnityEngine;

[Serializable]
public class getFaceBookLike : MonoBehaviour
{
	public Org OrgS;

	public GameObject matka;

	private float nagroda;

	public getFaceBookLike() => nagroda = 200f;

	public virtual void Start()
	{
	}

	public virtual System.Collections.IEnumerator OnClick()
	{
		Prime31.EtceteraAndroid.showWebView("http://www.facebook.com/samplestudio");
		yield return new WaitForSeconds(1.5f);
		Save.SaveBool("KliknietyFacebook", true);
		matka.SetActive(false);
		// The coins are added through OrgS but saved from Org.instance, so the saved total
		// includes the reward only when OrgS is that instance.
		OrgS.TotalCoins = OrgS.TotalCoins + nagroda;
		Save.SaveFloat("TotalCoins", Org.instance.TotalCoins);
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class GetTwiterLike : MonoBehaviour
{
	public Org OrgS;

	public GameObject matka;

	private float nagroda;

	public GetTwiterLike() => nagroda = 200f;

	public virtual void Start()
	{
	}

	public virtual System.Collections.IEnumerator OnClick()
	{
		Prime31.EtceteraAndroid.showWebView("https://twitter.com/Sample_Studio");
		yield return new WaitForSeconds(1.5f);
		Save.SaveBool("KliknietyTwiter", true);
		matka.SetActive(false);
		OrgS.TotalCoins = OrgS.TotalCoins + nagroda;
		Save.SaveFloat("TotalCoins", Org.instance.TotalCoins);
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class GetYoutubeLike : MonoBehaviour
{
	public Org OrgS;

	public GameObject matka;

	private float nagroda;

	public GetYoutubeLike() => nagroda = 200f;

	public virtual void Start()
	{
	}

	public virtual System.Collections.IEnumerator OnClick()
	{
		Prime31.EtceteraAndroid.showWebView("https://www.youtube.com/user/samplestudio");
		yield return new WaitForSeconds(1.5f);
		// The flag key starts with a lowercase k, unlike the other two, so any reader must use
		// this exact spelling.
		Save.SaveBool("kliknietyYoutube", true);
		matka.SetActive(false);
		OrgS.TotalCoins = OrgS.TotalCoins + nagroda;
		Save.SaveFloat("TotalCoins", Org.instance.TotalCoins);
	}

	public virtual void Main()
	{
	}
}
