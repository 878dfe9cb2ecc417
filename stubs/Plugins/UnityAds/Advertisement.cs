// Stand-in for Unity Ads: no ad is ever ready unless a test sets Advertisement.readyForTest; Show logs the call and, when an ad
// is ready, reports it watched to the caller's callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>Only a test sets it.</summary>
		public static bool readyForTest;
		public static bool isReady() { return readyForTest; }
		public static void Show(string zoneId, ShowOptions options)
		{
			Debug.Log("Advertisement.Show " + (readyForTest ? "watched" : "not ready"));
			if (options != null && options.resultCallback != null) options.resultCallback(readyForTest ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
