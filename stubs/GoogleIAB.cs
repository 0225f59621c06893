// Stand-in for the Google Play billing plug-in. Billing is never paid here: a purchase fails with a
// reason, and the inventory lists no purchase. The one switch `paid` is turned on by code among the
// tests alone; a purchase then succeeds and the inventory lists it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return "GooglePurchase " + productId; }
}

public class GoogleSkuInfo
{
	public string productId;
	public override string ToString() { return "GoogleSkuInfo " + productId; }
}

public class GoogleIAB
{
	public static bool paid;
	static readonly List<string> owned = new List<string>();

	public static void init(string publicKey) { Debug.Log("[billing] init " + publicKey); }

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("[billing] purchase " + sku);
		if (!paid)
		{
			GoogleIABManager.Failed("billing is not available: " + sku + " was not paid");
			return;
		}
		owned.Add(sku);
		GoogleIABManager.Succeeded(new GooglePurchase { productId = sku });
	}

	public static void queryInventory(string[] skus)
	{
		Debug.Log("[billing] queryInventory " + string.Join(", ", skus));
		List<GooglePurchase> purchases = new List<GooglePurchase>();
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
		{
			infos.Add(new GoogleSkuInfo { productId = sku });
			if (owned.Contains(sku)) purchases.Add(new GooglePurchase { productId = sku });
		}
		GoogleIABManager.Inventory(purchases, infos);
	}
}

public class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void Succeeded(GooglePurchase purchase)
	{
		Debug.Log("[billing] purchaseSucceededEvent " + purchase.productId);
		if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase);
	}

	internal static void Failed(string error)
	{
		Debug.Log("[billing] purchaseFailedEvent " + error);
		if (purchaseFailedEvent != null) purchaseFailedEvent(error);
	}

	internal static void Inventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus);
	}
}
