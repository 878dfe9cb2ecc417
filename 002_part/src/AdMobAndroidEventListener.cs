using UnityEngine;

namespace Prime31
{
	/// <summary>
	/// Listens to the AdMob plugin for AndrObsluga: JestBaner is set when a banner has been
	/// received, BylKlik when a click has left the app. AndrObsluga reads and clears both.
	/// </summary>
	public class AdMobAndroidEventListener : MonoBehaviour
	{
		public bool JestBaner;
		public bool BylKlik;

		void OnEnable() {
			AdMobAndroidManager.receivedAdEvent += receivedAdEvent;
			AdMobAndroidManager.leavingApplicationEvent += leavingApplicationEvent;
		}

		void OnDisable() {
			AdMobAndroidManager.receivedAdEvent -= receivedAdEvent;
			AdMobAndroidManager.leavingApplicationEvent -= leavingApplicationEvent;
		}

		void receivedAdEvent() {
			JestBaner = true;
		}

		void leavingApplicationEvent() {
			BylKlik = true;
		}
	}
}
