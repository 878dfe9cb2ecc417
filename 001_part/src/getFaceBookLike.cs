/*
 * Rewards a Facebook like prompt. A click opens the page in a web view. After 1.5 seconds the
 * coroutine saves a clicked flag, hides the prompt object, adds 200 coins and saves the total coin
 * count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class getFaceBookLike : MonoBehaviour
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
        StartCoroutine(OnKlikE());
    }
    IEnumerator OnKlikE()
    {
        Prime31.EtceteraAndroid.showWebView("http://www.facebook.com/examplestudio");
        yield return new WaitForSeconds(1.5f);
        Save.SaveBool("KliknietyFacebook", true);
        matka.SetActive(false);
        OrgS.TotalCoins += nagroda;
        Save.SaveFloat("TotalCoins", Org.instance.TotalCoins);
        
    }
}
