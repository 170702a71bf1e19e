// Stand-in for the OpenIAB billing plug-in: no store is reached and nothing is ever bought;
// every purchase is answered unpaid through purchaseFailedEvent.
using System;

public static class OpenIAB
{
	public static event Action<string> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;

	public static void purchaseProduct(string sku)
	{
		purchaseFailedEvent?.Invoke("Purchase of " + sku + " failed: unpaid");
	}
}
