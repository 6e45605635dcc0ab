// Stand-in for the Prime31 Google in-app billing plugin: the call the scripts make
// (GoogleIAB.purchaseProduct) and the events a listener needs. It is a billing stand-in: every
// purchase answers unpaid (a failed-purchase event); only a test's own call to
// GoogleIAB.answerNextPurchaseForTest may make the next purchase answer paid or already owned.
using System;

public class GooglePurchase
{
	public string productId;
	public string developerPayload;
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	/// <summary>The error text and the billing response code (1 user canceled, 7 item already owned).</summary>
	public static event Action<string, int> purchaseFailedEvent;

	internal static void Succeeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
	internal static void Failed(string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, response); }
	/// <summary>A new app start (Engine.Reset): the last run's listeners are gone with it.</summary>
	internal static void Forget() { purchaseSucceededEvent = null; purchaseFailedEvent = null; }
}

public static class GoogleIAB
{
	public enum TestAnswer { Unpaid, Paid, AlreadyOwned }
	static TestAnswer next = TestAnswer.Unpaid;

	/// <summary>For tests only: how the next purchase is answered (afterwards it is unpaid again).</summary>
	public static void answerNextPurchaseForTest(TestAnswer answer) { next = answer; }

	public static void purchaseProduct(string sku, string developerPayload)
	{
		TestAnswer answer = next;
		next = TestAnswer.Unpaid;
		Console.WriteLine("billing: purchase " + sku + " answered " + (answer == TestAnswer.Paid ? "paid" : answer == TestAnswer.AlreadyOwned ? "already owned" : "unpaid"));
		if (answer == TestAnswer.Paid) GoogleIABManager.Succeeded(new GooglePurchase { productId = sku, developerPayload = developerPayload });
		else if (answer == TestAnswer.AlreadyOwned) GoogleIABManager.Failed("Item already owned", 7);
		else GoogleIABManager.Failed("User canceled", 1);
	}
}
