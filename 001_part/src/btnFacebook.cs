/*
 * Opens a Facebook page in an in-app web view through the Prime31 Android plugin when clicked.
 */
using UnityEngine;

[System.Serializable]
public class btnFacebook : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        Prime31.EtceteraAndroid.showWebView("http://www.facebook.com/examplestudiogames");
    }
}
