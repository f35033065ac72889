// Plain stand-in for the GSS in-app purchases (billing): no payment is taken here, so every
// purchase answers unpaid through the listener's PurchaseFailed.
using UnityEngine;

public interface IGSSInAppPurchases
{
	void PurchaseSuccessful(string sku);

	void PurchaseFailed(string sku);
}

public static class GSSInAppPurchases
{
	public static void PurchaseItem(string sku, IGSSInAppPurchases listener)
	{
		Debug.Log("[GSSInAppPurchases] " + sku + ": not paid");
		listener.PurchaseFailed(sku);
	}
}
