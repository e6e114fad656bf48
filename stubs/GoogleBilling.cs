// Stand-in for the Google Play billing plug-in, which can't be had here. It answers unpaid: it never
// raises purchaseSucceededEvent by itself; only a test's own call to CompletePurchase does.
using System;

public class GooglePurchase
{
	public string productId;
}

public static class GoogleBilling
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;

	public static void CompletePurchase (GooglePurchase purchase)
	{
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent (purchase);
	}
}
