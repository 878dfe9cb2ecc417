/*
 * Opens the studio's Twitter page in an in-app web view through the Prime31 Android plugin on
 * click.
 */
using UnityEngine;

[System.Serializable]
public class btnTwitter : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        Prime31.EtceteraAndroid.showWebView("https://twitter.com/Example_Studio");
    }
}
