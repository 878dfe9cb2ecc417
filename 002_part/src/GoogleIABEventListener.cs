using UnityEngine;
using System.Collections.Generic;

namespace Prime31
{
	/// <summary>
	/// Listens to the Google Play billing plugin for AndrObsluga. JestOk is set once billing is
	/// supported. A paid product, or one the inventory still holds, sets its flag zakup1 to
	/// zakup4 and sprawdz, which AndrObsluga.SprawdzZakupy reads and clears. Kupuje(1..4) buys
	/// the product of that number.
	/// </summary>
	public class GoogleIABEventListener : MonoBehaviour
	{
		public bool JestOk;
		public bool sprawdz;
		public bool zakup1;
		public bool zakup2;
		public bool zakup3;
		public bool zakup4;

		// The same product ids as AndrObsluga's, in the order of Kupuje's numbers.
		string[] produkty = { "small_coin_pack_cr", "large_coin_pack_cr", "mega_coin_pack_rc", "remove_ads_rc" };

		void OnEnable() {
			GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
			GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
			GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		}

		void OnDisable() {
			GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
			GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
			GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		}

		void billingSupportedEvent() {
			JestOk = true;
		}

		void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) {
			foreach (GooglePurchase p in purchases) Kupione(p.productId);
		}

		void purchaseSucceededEvent(GooglePurchase purchase) {
			Kupione(purchase.productId);
		}

		void Kupione(string id) {
			int nr = System.Array.IndexOf(produkty, id) + 1;
			if (nr == 1) zakup1 = true;
			else if (nr == 2) zakup2 = true;
			else if (nr == 3) zakup3 = true;
			else if (nr == 4) zakup4 = true;
			else return;
			sprawdz = true;
		}

		public void Kupuje(int id) {
			if (id >= 1 && id <= 4) GoogleIAB.purchaseProduct(produkty[id - 1]);
		}
	}
}
