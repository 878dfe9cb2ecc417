// Stand-ins for Prime31's AdMob, Etcetera and Play Game Services plugins: each call is logged. No ad is ever received or ready
// unless a test sets AdMobAndroid.interstitialReadyForTest; Play Games signs in when the game asks it to (authenticate).
using System;
using UnityEngine;

/// <summary>
/// The two enums give the banner sizes and screen positions that createBanner takes, and the stub
/// only writes them to the log, so no banner ever appears or changes the layout.
/// </summary>
public enum AdMobAndroidAd { phone320x50, tablet300x250, tablet468x60, tablet728x90, smartBanner }
public enum AdMobAdPlacement { TopLeft, TopCenter, TopRight, Centered, BottomLeft, BottomCenter, BottomRight }

namespace Prime31
{

	public static class AdMobAndroid
	{
		/// <summary>Only a test sets it.</summary>
		public static bool interstitialReadyForTest;
		public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) { Debug.Log("AdMobAndroid.createBanner " + type + " " + placement); }
		public static void destroyBanner() { Debug.Log("AdMobAndroid.destroyBanner"); }
		public static void requestInterstitial(string adUnitId) { Debug.Log("AdMobAndroid.requestInterstitial"); }
		public static bool isInterstitialReady() { return interstitialReadyForTest; }
		public static void displayInterstitial() { Debug.Log("AdMobAndroid.displayInterstitial"); }
	}

	public class AdMobAndroidManager : MonoBehaviour
	{
		public static event Action receivedAdEvent;
		public static event Action leavingApplicationEvent;
	}

	public static class EtceteraAndroid
	{
		public static void askForReviewNow(string title, string message, bool isAmazonAppStore) { Debug.Log("EtceteraAndroid.askForReviewNow " + title); }
		public static void resetAskForReview() { Debug.Log("EtceteraAndroid.resetAskForReview"); }
		public static void showWebView(string url) { Debug.Log("EtceteraAndroid.showWebView " + url); }
	}

	public static class PlayGameServices
	{
		static bool signedIn;
		public static bool isSignedIn() { return signedIn; }
		public static void authenticate() { signedIn = true; Debug.Log("PlayGameServices.authenticate: signed in"); }
		public static void showLeaderboards() { Debug.Log("PlayGameServices.showLeaderboards"); }
		public static void showAchievements() { Debug.Log("PlayGameServices.showAchievements"); }
		public static void submitScore(string leaderboardId, long score, string scoreTag) { Debug.Log("PlayGameServices.submitScore " + leaderboardId + " " + score); }
		public static void unlockAchievement(string achievementId, bool showsCompletionNotification) { Debug.Log("PlayGameServices.unlockAchievement " + achievementId); }
	}
}
