using UnityEngine;

/// <summary>
/// The full-screen ad between games. TimeDoReklamy counts the minutes since the last one;
/// ObslMenu.WlaczGre shows the next once it reaches 2 and AdMob has one ready.
/// </summary>
public class ReklamaC : MonoBehaviour
{
	public float TimeDoReklamy;

	void Start() {
		Prime31.AdMobAndroid.requestInterstitial("YOUR_ADMOB_INTERSTITIAL_ID");
	}

	void Update() {
		TimeDoReklamy += Time.deltaTime / 60f;
	}

	public void WlaczIntersititial() {
		Prime31.AdMobAndroid.displayInterstitial();
		TimeDoReklamy = 0;
		Prime31.AdMobAndroid.requestInterstitial("YOUR_ADMOB_INTERSTITIAL_ID");
	}
}
