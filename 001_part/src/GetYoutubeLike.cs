/*
 * Rewards a YouTube follow prompt. A click opens the channel in a web view. After 1.5 seconds the
 * coroutine saves a clicked flag, hides the prompt object, adds 200 coins and saves the coin
 * total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GetYoutubeLike : MonoBehaviour
{
    public Org OrgS;
    public GameObject matka;
    float nagroda = 200;
    // Use this for initialization
    public virtual void Start ()
    {
    }
	
    public virtual void OnClick()
    {
        StartCoroutine(WWSSS());
    }
    IEnumerator WWSSS()
    {
        Prime31.EtceteraAndroid.showWebView("https://www.youtube.com/user/examplestudio");
        yield return new WaitForSeconds(1.5f);
        Save.SaveBool("kliknietyYoutube", true);
        matka.SetActive(false);
        OrgS.TotalCoins += nagroda;
        Save.SaveFloat("TotalCoins", Org.instance.TotalCoins);
    }
}
