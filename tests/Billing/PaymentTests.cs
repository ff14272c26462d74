/*
 * Exercises the billing binding's connect, purchase, subscribe, consume and query calls, each
 * answering through Kotlin blocks made from C# lambdas. Every block appends a label to one list,
 * so a single comparison checks both which answers came and their order. The helpers read their
 * results right after each call, so they depend on the binding running its blocks before the call
 * returns.
 */
using Android.Runtime;
using AndroidX.Activity;
using IR.Calvavex.Poolakey;
using IR.Calvavex.Poolakey.Callback;
using IR.Calvavex.Poolakey.Config;
using IR.Calvavex.Poolakey.Entity;
using IR.Calvavex.Poolakey.Request;
using Java.Interop.Host.Poolakey;

namespace Dratador.AncientDomination.Tests.Billing;

/// <summary>The billing binding through its own API, used the way the app's BazaarPaymentService uses it.</summary>
public class PaymentTests
{
	/// <summary>
	/// Labels of the blocks that ran, in the order they ran; xUnit builds a new instance for each
	/// test, so every test starts with an empty list.
	/// </summary>
	readonly List<string> fired = [];
	readonly ComponentActivity activity = new ();

	Payment Connect (out IConnection? connection)
	{
		var payment = new Payment (activity, new PaymentConfiguration (new SecurityCheck.Enable ("rsa-public-key")));
		// The outer block receives the ConnectionCallback and registers one block per outcome on
		// it.
		connection = payment.Connect (new Block1<ConnectionCallback> (callback => {
			callback.ConnectionSucceed (new Block0 (() => fired.Add ("connected")));
			callback.ConnectionFailed (new Block1<Java.Lang.Throwable> (_ => fired.Add ("connection failed")));
			callback.Disconnected (new Block0 (() => fired.Add ("disconnected")));
		}));
		return payment;
	}

	PurchaseInfo? Purchase (Payment payment, string productId)
	{
		// Stays null unless the succeed block runs before PurchaseProduct returns, so null covers
		// canceled, failed and unanswered alike.
		PurchaseInfo? bought = null;
		payment.PurchaseProduct (activity.ActivityResultRegistry, new PurchaseRequest (productId, "", ""), new Block1<PurchaseCallback> (callback => {
			callback.PurchaseSucceed (new Block1<PurchaseInfo> (info => { fired.Add ("purchased"); bought = info; }));
			callback.PurchaseCanceled (new Block0 (() => fired.Add ("canceled")));
			callback.PurchaseFailed (new Block1<Java.Lang.Throwable> (error => fired.Add ("failed: " + error.Message)));
		}));
		return bought;
	}

	/// <summary>
	/// A failure keeps its message in the label, so tests can tell an unknown or already consumed
	/// token from other errors.
	/// </summary>
	void Consume (Payment payment, string? purchaseToken) => payment.ConsumeProduct (purchaseToken, new Block1<ConsumeCallback> (callback => {
		callback.ConsumeSucceed (new Block0 (() => fired.Add ("consumed")));
		callback.ConsumeFailed (new Block1<Java.Lang.Throwable> (error => fired.Add ("consume failed: " + error.Message)));
	}));

	int PurchasedCount (Payment payment)
	{
		// -1 marks a query that never reached QuerySucceed, apart from an empty list's 0.
		int count = -1;
		// The list arrives as a plain Java object and is wrapped by its handle; DoNotTransfer
		// leaves the reference with the original object.
		payment.GetPurchasedProducts (new Block1<PurchaseQueryCallback> (callback =>
			callback.QuerySucceed (new Block1<Java.Lang.Object> (list => count = JavaList<PurchaseInfo>.FromJniHandle (list.Handle, JniHandleOwnership.DoNotTransfer)!.Count))));
		return count;
	}

	[Fact]
	public void ConnectingAnswersTheSucceedBlockAndDisconnectingTheDisconnectedOne ()
	{
		Connect (out var connection);
		connection!.Disconnect ();

		Assert.Equal (["connected", "disconnected"], fired);
	}

	[Fact]
	public void UnpaidPurchaseIsCanceledAndLeavesNothingToConsume ()
	{
		var payment = Connect (out _);

		// With no Store.PayNextPurchase call first, the purchase ends canceled, so no PurchaseInfo
		// comes back and nothing is owned.
		Assert.Null (Purchase (payment, "gems_500"));
		Assert.Equal (0, PurchasedCount (payment));
		Consume (payment, "unknown-token");

		Assert.Equal (["connected", "canceled", "consume failed: No unconsumed purchase has this token."], fired);
	}

	[Fact]
	public void PaidPurchaseIsOwnedUntilItsTokenIsConsumedOnce ()
	{
		var payment = Connect (out _);
		// Called before purchasing so that the next purchase succeeds.
		Store.PayNextPurchase ();

		var info = Purchase (payment, "gems_500")!;
		Assert.Contains ("\"productId\":\"gems_500\"", info.OriginalJson);
		Assert.Equal (1, PurchasedCount (payment));
		Consume (payment, info.PurchaseToken);
		// The second consume with the same token fails, so a token is spent after one consume.
		Consume (payment, info.PurchaseToken);

		Assert.Equal (0, PurchasedCount (payment));
		Assert.Equal (["connected", "purchased", "consumed", "consume failed: No unconsumed purchase has this token."], fired);
	}

	/// <summary>The calls 002 does not make: each answers through the blocks registered on its own callback.</summary>
	[Fact]
	public void UnpaidSubscriptionIsCanceledAndTheSubscriptionSkuAndTrialQueriesAnswerTheirBlocks ()
	{
		var payment = Connect (out _);
		// Makes a block that records what was listed and how many items the list holds.
		Block1<Java.Lang.Object> Listed (string what) => new (list => fired.Add ($"{what}: {JavaList.FromJniHandle (list.Handle, JniHandleOwnership.DoNotTransfer)!.Count}"));

		// Only flow-began, succeed and canceled blocks are registered, and the expected labels
		// show the flow starting and then being canceled.
		payment.SubscribeProduct (activity.ActivityResultRegistry, new PurchaseRequest ("vip_pass", "", ""), new Block1<PurchaseCallback> (callback => {
			callback.PurchaseFlowBegan (new Block0 (() => fired.Add ("flow began")));
			callback.PurchaseSucceed (new Block1<PurchaseInfo> (_ => fired.Add ("subscribed")));
			callback.PurchaseCanceled (new Block0 (() => fired.Add ("canceled")));
		}));
		payment.GetSubscribedProducts (new Block1<PurchaseQueryCallback> (callback => callback.QuerySucceed (Listed ("subscriptions"))));
		payment.GetInAppSkuDetails (["gems_500"], new Block1<GetSkuDetailsCallback> (callback => callback.GetSkuDetailsSucceed (Listed ("in-app skus"))));
		payment.GetSubscriptionSkuDetails (["vip_pass"], new Block1<GetSkuDetailsCallback> (callback => callback.GetSkuDetailsSucceed (Listed ("subscription skus"))));
		payment.CheckTrialSubscription (new Block1<CheckTrialSubscriptionCallback> (callback => {
			callback.CheckTrialSubscriptionSucceed (new Block1<Java.Lang.Object> (_ => fired.Add ("trial checked")));
			callback.CheckTrialSubscriptionFailed (new Block1<Java.Lang.Throwable> (_ => fired.Add ("trial check failed")));
		}));

		Assert.Equal (["connected", "flow began", "canceled", "subscriptions: 0", "in-app skus: 0", "subscription skus: 0", "trial checked"], fired);
	}
}
