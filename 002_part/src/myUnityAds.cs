using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The rewarded ad that revives the player. isAdReady refreshes ADisReady; ShowAds plays the ad
/// and a watched one sets Nagroda, which Org.Zabity takes as the reward.
/// </summary>
public class myUnityAds : MonoBehaviour
{
	public static myUnityAds instance;
	public bool ADisReady;
	public bool Nagroda;

	void Awake() {
		instance = this;
	}

	public bool isAdReady() {
		ADisReady = Advertisement.isReady();
		return ADisReady;
	}

	public void ShowAds() {
		if (isAdReady())
			Advertisement.Show(null, new ShowOptions { resultCallback = Wynik });
	}

	void Wynik(ShowResult wynik) {
		if (wynik == ShowResult.Finished)
			Nagroda = true;
	}
}
