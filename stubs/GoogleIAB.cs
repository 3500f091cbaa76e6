// Stand-in for Google IAB billing: records each request and answers every purchase unpaid; only a test's own PayPurchase call makes one pay.
using System;
using System.Collections.Generic;

public static class GoogleIAB {

	public static List<string> purchaseRequests = new List<string>();
	// The SKUs the store knows; none until a test lists some.
	public static List<GoogleSkuInfo> listedSkus = new List<GoogleSkuInfo>();

	public static event Action<List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> purchaseSucceededEvent;

	public static void queryInventory(string[] skus) {
		List<GoogleSkuInfo> found = listedSkus.FindAll(s => Array.IndexOf(skus, s.productId) >= 0);
		Console.WriteLine("GoogleIAB: query " + string.Join(", ", skus) + ": " + found.Count + " found");
		if (queryInventorySucceededEvent != null)
			queryInventorySucceededEvent(found);
	}

	public static void purchaseProduct(string productId) {
		purchaseRequests.Add(productId);
		Console.WriteLine("GoogleIAB: purchase of " + productId + " requested, not paid");
	}

	public static void PayPurchase(string productId) {
		Console.WriteLine("GoogleIAB: purchase of " + productId + " paid");
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent(productId);
	}
}
