/*
 * On click, opens an in-app Android web view on a fixed Twitter profile page through the
 * EtceteraAndroid plugin.
 */
using Prime31;
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class btnTwitter : MonoBehaviour
{

    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        EtceteraAndroid.showWebView("https://twitter.com/example_studio");
    }

    public virtual void Main()
    {
    }
}
