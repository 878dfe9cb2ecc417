using UnityEngine;
using Prime31;

/// <summary>
/// The iOS store's side of buying coins. zakup1 and zakup2 flag a request for the first and
/// second coin pack (btnTest, btn2test); each is cleared and the pack asked of the iOS store.
/// A paid pack's coins wait in KasaMn until Org.DdawanieKupionejKasy adds them to the total.
/// </summary>
public class ObslugaStoreCS : MonoBehaviour
{
	public float KasaMn;
	public static bool zakup1;
	public static bool zakup2;

	// No iOS ids or amounts are given: the Android bank's first two packs.
	string[] produkty = { "small_coin_pack_cr", "large_coin_pack_cr" };
	float[] kasa = { 2000, 12000 };

	void OnEnable() {
		StoreKitManager.purchaseSuccessfulEvent += purchaseSuccessfulEvent;
	}

	void OnDisable() {
		StoreKitManager.purchaseSuccessfulEvent -= purchaseSuccessfulEvent;
	}

	void Update() {
		if (zakup1) {
			zakup1 = false;
			StoreKitBinding.purchaseProduct(produkty[0], 1);
		}
		if (zakup2) {
			zakup2 = false;
			StoreKitBinding.purchaseProduct(produkty[1], 1);
		}
	}

	void purchaseSuccessfulEvent(StoreKitTransaction transaction) {
		int nr = System.Array.IndexOf(produkty, transaction.productIdentifier);
		if (nr >= 0) KasaMn += kasa[nr];
	}
}
