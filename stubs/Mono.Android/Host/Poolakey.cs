// Stands in for the Android host: the Java side of the billing library (ir.calvavex.poolakey) and the store app it
// talks to. Every answer goes through the blocks the caller registered on the callback object. It answers unpaid:
// connecting succeeds, a purchase or subscription flow ends in purchaseCanceled (the user does not pay), queries find
// nothing bought, and consuming an unknown token fails. Only a test's own call to Store.PayNextPurchase makes the
// next flow end paid.
using System.Runtime.CompilerServices;
using System.Text.Json;
using Java.Interop.Host.Lang;

namespace Java.Interop.Host.Poolakey;

/// <summary>The store app on this device: what the user bought and has not consumed.</summary>
public static class Store
{
	static readonly List<PurchaseInfo> purchases = [];
	static int paidFlows;

	/// <summary>The user pays in the next purchase or subscription flow. For tests only: the app never calls it.</summary>
	public static void PayNextPurchase ()
	{
		lock (purchases)
			paidFlows++;
	}

	internal static PurchaseInfo? Pay (PurchaseRequest request, bool subscription)
	{
		lock (purchases) {
			if (paidFlows == 0)
				return null;
			paidFlows--;
			var purchase = new PurchaseInfo (request, subscription);
			purchases.Add (purchase);
			return purchase;
		}
	}

	internal static List<object?> Owned (bool subscription)
	{
		lock (purchases)
			return purchases.Where (p => p.Subscription == subscription).ToList<object?> ();
	}

	internal static bool Consume (string? purchaseToken)
	{
		lock (purchases)
			return purchases.RemoveAll (p => !p.Subscription && p.GetPurchaseToken () == purchaseToken) > 0;
	}
}

[JavaClass ("ir/calvavex/poolakey/Payment")]
sealed class Payment : JavaObject
{
	const string Invoke0 = "invoke.()Ljava/lang/Object;";
	const string Invoke1 = "invoke.(Ljava/lang/Object;)Ljava/lang/Object;";

	public Payment (JavaObject? context, JavaObject? config) { }

	/// <summary>Hands a new callback object to the caller's block, which registers its own blocks on it.</summary>
	static T Register<T> (JavaObject callback, T blocks) where T : Callback
	{
		callback.Call (Invoke1, blocks);
		return blocks;
	}

	public JavaObject Connect (JavaObject callback)
	{
		var connection = Register (callback, new ConnectionCallback (null));
		connection.Answer (nameof (ConnectionCallback.ConnectionSucceed));
		return connection;
	}

	public void PurchaseProduct (JavaObject? registry, PurchaseRequest request, JavaObject callback) => Purchase (request, callback, false);

	public void SubscribeProduct (JavaObject? registry, PurchaseRequest request, JavaObject callback) => Purchase (request, callback, true);

	static void Purchase (PurchaseRequest request, JavaObject callback, bool subscription)
	{
		var purchase = Register (callback, new PurchaseCallback ());
		purchase.Answer (nameof (PurchaseCallback.PurchaseFlowBegan));
		if (Store.Pay (request, subscription) is { } info)
			purchase.Answer (nameof (PurchaseCallback.PurchaseSucceed), info);
		else
			purchase.Answer (nameof (PurchaseCallback.PurchaseCanceled));
	}

	public void ConsumeProduct (string? purchaseToken, JavaObject callback)
	{
		var consume = Register (callback, new ConsumeCallback ());
		if (Store.Consume (purchaseToken))
			consume.Answer (nameof (ConsumeCallback.ConsumeSucceed));
		else
			consume.Answer (nameof (ConsumeCallback.ConsumeFailed), new Throwable ("No unconsumed purchase has this token.") { ClassName = "java/lang/IllegalStateException" });
	}

	public void GetPurchasedProducts (JavaObject callback)
		=> Register (callback, new PurchaseQueryCallback ()).Answer (nameof (PurchaseQueryCallback.QuerySucceed), Store.Owned (false));

	public void GetSubscribedProducts (JavaObject callback)
		=> Register (callback, new PurchaseQueryCallback ()).Answer (nameof (PurchaseQueryCallback.QuerySucceed), Store.Owned (true));

	// The store here has no product catalogue, so it knows no details of any sku.
	public void GetInAppSkuDetails (JavaObject? skuIds, JavaObject callback)
		=> Register (callback, new GetSkuDetailsCallback ()).Answer (nameof (GetSkuDetailsCallback.GetSkuDetailsSucceed), new List<object?> ());

	public void GetSubscriptionSkuDetails (JavaObject? skuIds, JavaObject callback)
		=> Register (callback, new GetSkuDetailsCallback ()).Answer (nameof (GetSkuDetailsCallback.GetSkuDetailsSucceed), new List<object?> ());

	public void CheckTrialSubscription (JavaObject callback)
		=> Register (callback, new CheckTrialSubscriptionCallback ()).Answer (nameof (CheckTrialSubscriptionCallback.CheckTrialSubscriptionSucceed),
			new JavaObject ("ir/calvavex/poolakey/entity/TrialSubscriptionInfo") { Fields = { ["isAvailable"] = false, ["trialPeriodDays"] = 0 } });

	/// <summary>A callback object: it keeps each block the caller registers, under the registering method's name.</summary>
	internal abstract class Callback : JavaObject
	{
		readonly Dictionary<string, JavaObject?> blocks = [];

		protected void Keep (JavaObject? block, [CallerMemberName] string name = "") => blocks [name] = block;

		/// <summary>Calls the block registered through <paramref name="name"/>; an unregistered block is skipped.</summary>
		public void Answer (string name, params object? [] args) => blocks.GetValueOrDefault (name)?.Call (args.Length == 0 ? Invoke0 : Invoke1, args);
	}
}

[JavaClass ("ir/calvavex/poolakey/callback/ConnectionCallback")]
sealed class ConnectionCallback (JavaObject? disconnect) : Payment.Callback
{
	public void ConnectionSucceed (JavaObject? block) => Keep (block);
	public void ConnectionFailed (JavaObject? block) => Keep (block);
	public void Disconnected (JavaObject? block) => Keep (block);

	public void Disconnect ()
	{
		disconnect?.Call ("invoke.()Ljava/lang/Object;");
		Answer (nameof (Disconnected));
	}
}

[JavaClass ("ir/calvavex/poolakey/callback/PurchaseCallback")]
sealed class PurchaseCallback : Payment.Callback
{
	public void PurchaseFlowBegan (JavaObject? block) => Keep (block);
	public void FailedToBeginFlow (JavaObject? block) => Keep (block);
	public void PurchaseSucceed (JavaObject? block) => Keep (block);
	public void PurchaseCanceled (JavaObject? block) => Keep (block);
	public void PurchaseFailed (JavaObject? block) => Keep (block);
}

[JavaClass ("ir/calvavex/poolakey/callback/ConsumeCallback")]
sealed class ConsumeCallback : Payment.Callback
{
	public void ConsumeSucceed (JavaObject? block) => Keep (block);
	public void ConsumeFailed (JavaObject? block) => Keep (block);
}

[JavaClass ("ir/calvavex/poolakey/callback/PurchaseQueryCallback")]
sealed class PurchaseQueryCallback : Payment.Callback
{
	public void QuerySucceed (JavaObject? block) => Keep (block);
	public void QueryFailed (JavaObject? block) => Keep (block);
}

[JavaClass ("ir/calvavex/poolakey/callback/GetSkuDetailsCallback")]
sealed class GetSkuDetailsCallback : Payment.Callback
{
	public void GetSkuDetailsSucceed (JavaObject? block) => Keep (block);
	public void GetSkuDetailsFailed (JavaObject? block) => Keep (block);
}

[JavaClass ("ir/calvavex/poolakey/callback/CheckTrialSubscriptionCallback")]
sealed class CheckTrialSubscriptionCallback : Payment.Callback
{
	public void CheckTrialSubscriptionSucceed (JavaObject? block) => Keep (block);
	public void CheckTrialSubscriptionFailed (JavaObject? block) => Keep (block);
}

[JavaClass ("ir/calvavex/poolakey/request/PurchaseRequest")]
sealed class PurchaseRequest (string? productId, string? payload, string? dynamicPriceToken) : JavaObject
{
	public string? GetProductId () => productId;
	public string? GetPayload () => payload;
	public string? GetDynamicPriceToken () => dynamicPriceToken;
}

/// <summary>A purchase the user paid for. The store here signs nothing, so the data signature is empty.</summary>
[JavaClass ("ir/calvavex/poolakey/entity/PurchaseInfo")]
sealed class PurchaseInfo : JavaObject
{
	readonly string orderId = Guid.NewGuid ().ToString ("N");
	readonly string purchaseToken = Guid.NewGuid ().ToString ("N");
	readonly string originalJson;

	public PurchaseInfo (PurchaseRequest request, bool subscription)
	{
		Subscription = subscription;
		originalJson = JsonSerializer.Serialize (new {
			orderId, purchaseToken, productId = request.GetProductId (), payload = request.GetPayload (),
			purchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (), purchaseState = 0,
		});
	}

	public bool Subscription { get; }

	public string GetOrderId () => orderId;
	public string GetPurchaseToken () => purchaseToken;
	public string GetOriginalJson () => originalJson;
	public string GetDataSignature () => "";
}
