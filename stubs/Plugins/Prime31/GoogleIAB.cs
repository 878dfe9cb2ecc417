// Stand-in for Prime31's Google Play billing plugin (GoogleIAB and the GoogleIABManager events). The store connects, but it always
// answers unpaid: a purchase fails. Only a test's own call, GoogleIABManager.purchaseSucceeded, makes one go through.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
	}

	public static class GoogleIAB
	{
		static readonly HashSet<string> owned = new HashSet<string>();
		/// <summary>Products bought and not yet consumed.</summary>
		public static IEnumerable<string> ownedProducts { get { return owned; } }

		public static void init(string publicKey)
		{
			Debug.Log("GoogleIAB.init");
			GoogleIABManager.Post(GoogleIABManager.BillingSupported);
		}
		public static void queryInventory(string[] skus)
		{
			Debug.Log("GoogleIAB.queryInventory " + string.Join(",", skus));
			var purchases = new List<GooglePurchase>();
			foreach (string sku in skus) if (owned.Contains(sku)) purchases.Add(new GooglePurchase { productId = sku });
			var infos = new List<GoogleSkuInfo>();
			foreach (string sku in skus) infos.Add(new GoogleSkuInfo { productId = sku });
			GoogleIABManager.Post(() => GoogleIABManager.InventoryQueried(purchases, infos));
		}
		public static void purchaseProduct(string sku)
		{
			Debug.Log("GoogleIAB.purchaseProduct " + sku + ": unpaid");
		}
		public static void consumeProduct(string sku)
		{
			Debug.Log("GoogleIAB.consumeProduct " + sku);
			owned.Remove(sku);
		}
		internal static void Own(string sku) { owned.Add(sku); }
	}

	/// <summary>The plugin's event hub; its answers reach the listeners on the next frame, as the store's do.</summary>
	public class GoogleIABManager : MonoBehaviour
	{
		public static event Action billingSupportedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<GooglePurchase> purchaseSucceededEvent;

		// The answers on their way belong to the scene's manager, and go with it.
		readonly List<Action> pending = new List<Action>();
		static GoogleIABManager instance;

		internal static void Post(Action a)
		{
			if (!instance) instance = new GameObject("GoogleIABManager").AddComponent<GoogleIABManager>();
			instance.pending.Add(a);
		}
		internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
		internal static void InventoryQueried(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }

		void Update()
		{
			Action[] now = pending.ToArray();
			pending.Clear();
			foreach (Action a in now) a();
		}

		/// <summary>The store's answer that a purchase was paid. Nothing in the game or the start calls it: only a test does.</summary>
		public static void purchaseSucceeded(string sku)
		{
			GoogleIAB.Own(sku);
			if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = sku });
		}
	}
}
