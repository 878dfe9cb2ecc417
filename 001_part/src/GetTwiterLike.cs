/*
 * Rewards a Twitter follow prompt. A click opens the Twitter page in a web view. After 1.5 seconds
 * the coroutine saves a clicked flag, hides the prompt object, adds 200 coins and saves the coin
 * total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GetTwiterLike : MonoBehaviour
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
        StartCoroutine(TTT());
    }
    IEnumerator TTT()
    {
        Prime31.EtceteraAndroid.showWebView("https://twitter.com/Example_Studio");
        yield return new WaitForSeconds(1.5f);
        Save.SaveBool("KliknietyTwiter", true);
        matka.SetActive(false);
        OrgS.TotalCoins += nagroda;
        Save.SaveFloat("TotalCoins", Org.instance.TotalCoins);
        
    }
}
