// Stand-in for the in-app billing service: it takes no payment, so every purchase answers
// "[purchase] ID: not paid" and grants nothing.
using System;

public static class Purchases
{
	public static void PurchaseItem(string productId)
	{
		Console.WriteLine("[purchase] " + productId + ": not paid");
	}
}
