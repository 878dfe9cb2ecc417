// Stand-in for Prime31's iOS StoreKit plugin (StoreKitBinding and the StoreKitManager events). It always answers unpaid: a
// purchase is logged and nothing is bought. Only a test's own call, StoreKitManager.purchaseSuccessful, makes one go through.
using System;
using UnityEngine;

namespace Prime31
{
	public class StoreKitTransaction
	{
		public string productIdentifier;
	}

	public static class StoreKitBinding
	{
		public static void purchaseProduct(string productIdentifier, int quantity)
		{
			Debug.Log("StoreKitBinding.purchaseProduct " + productIdentifier + " x" + quantity + ": unpaid");
		}
	}

	public static class StoreKitManager
	{
		public static event Action<StoreKitTransaction> purchaseSuccessfulEvent;

		/// <summary>The store's answer that a purchase was paid. Nothing in the game or the start calls it: only a test does.</summary>
		public static void purchaseSuccessful(string productIdentifier)
		{
			if (purchaseSuccessfulEvent != null) purchaseSuccessfulEvent(new StoreKitTransaction { productIdentifier = productIdentifier });
		}
	}
}
