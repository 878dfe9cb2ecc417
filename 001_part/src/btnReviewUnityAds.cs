/*
 * On click, shows an ad through the myUnityAds singleton instance.
 */
using UnityEngine;

public class btnReviewUnityAds : MonoBehaviour
{

    void Start()
    {
    }

    void OnClick()
    {
        myUnityAds.instance.ShowAds();
    }
}
