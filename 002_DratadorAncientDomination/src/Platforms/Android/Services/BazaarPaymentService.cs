/*
 * Wraps the callback-based billing library's Payment object in Task-returning methods.
 * ConnectAsync builds the Payment with an RSA security check and stores it in _payment, which
 * PurchaseItemAsync and ConsumeItemAsync then need; called before connecting, they report failure
 * without reaching the library. Each method creates a TaskCompletionSource, registers C# lambdas
 * through the ActionFunction0 and ActionFunction1 adapters that implement Kotlin function
 * interfaces, and completes the task from whichever callback fires. Exceptions thrown
 * synchronously become faulted tasks.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Activity;
using Dratador.AncientDomination.Models;
using Dratador.AncientDomination.Services;
using IR.Calvavex.Poolakey;
using IR.Calvavex.Poolakey.Callback;
using IR.Calvavex.Poolakey.Config;
using IR.Calvavex.Poolakey.Entity;
using IR.Calvavex.Poolakey.Request;
using Java.Interop;
using Kotlin.Jvm.Functions;
using Java.Lang;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace Dratador.AncientDomination.Platforms.Android.Services;

public class BazaarPaymentService : Dratador.AncientDomination.Services.IBazaarPaymentService
{
    /// <summary>
    /// Null until ConnectAsync runs; each call to ConnectAsync replaces it with a new Payment.
    /// </summary>
    private Payment? _payment;

    // Public key for Product (In-App Billing)
    private const string RsaKey = "YOUR_BAZAAR_RSA_PUBLIC_KEY";
    
    private const string DiscountKey = "YOUR_DISCOUNT_KEY";

    public Task<bool> ConnectAsync()
    {
        var tcs = new TaskCompletionSource<bool>();
        try
        {
            var context = Platform.AppContext;
            // SecurityCheck requires RSA key for in-app billing. 
            var configuration = new PaymentConfiguration(
                new SecurityCheck.Enable(RsaKey)
            );
            
            _payment = new Payment(context, configuration);
            
            // The library hands this lambda a ConnectionCallback, on which the success and failure
            // handlers are registered. TrySetResult ignores any later signal once the task is
            // complete.
            var connectionCallback = new ActionFunction1<ConnectionCallback>(callback =>
            {
                callback.ConnectionSucceed(new ActionFunction0(() => {
                    tcs.TrySetResult(true);
                }));
                
                callback.ConnectionFailed(new ActionFunction1<Java.Lang.Throwable>((error) => {
                    // Connection errors complete the task with false rather than faulting it, so
                    // the Throwable's details are not passed on.
                    tcs.TrySetResult(false);
                }));
            });
            
            _payment.Connect(connectionCallback);
        }
        catch (System.Exception ex)
        {
            // Only exceptions thrown while configuring or starting the connection reach this
            // point; asynchronous failures arrive through the callback above.
            tcs.TrySetException(ex);
        }
        return tcs.Task;
    }

    public Task<PurchaseResult> PurchaseItemAsync(string productId)
    {
        var tcs = new TaskCompletionSource<PurchaseResult>();
        try
        {
            // PurchaseProduct takes an ActivityResultRegistry, which is reached here through
            // ComponentActivity; any other current activity type yields null.
            var activity = Platform.CurrentActivity as ComponentActivity;
            if (activity == null || _payment == null)
            {
                tcs.TrySetResult(new PurchaseResult { IsSuccess = false, ErrorMessage = "Not connected or activity is not ComponentActivity." });
                return tcs.Task;
            }

            var purchaseRequest = new PurchaseRequest(productId, string.Empty, string.Empty);
            
            var purchaseCallback = new ActionFunction1<PurchaseCallback>(callback =>
            {
                callback.PurchaseSucceed(new ActionFunction1<PurchaseInfo>(purchaseInfo =>
                {
                    // Copies the receipt fields so callers can verify the signature or consume the
                    // item later with PurchaseToken.
                    tcs.TrySetResult(new PurchaseResult
                    {
                        IsSuccess = true,
                        PurchaseToken = purchaseInfo.PurchaseToken,
                        OrderId = purchaseInfo.OrderId,
                        PurchaseData = purchaseInfo.OriginalJson,
                        DataSignature = purchaseInfo.DataSignature,
                        ErrorMessage = null
                    });
                }));
                
                callback.PurchaseCanceled(new ActionFunction0(() =>
                {
                    tcs.TrySetResult(new PurchaseResult { IsSuccess = false, ErrorMessage = "Purchase was canceled by the user." });
                }));
                
                callback.PurchaseFailed(new ActionFunction1<Java.Lang.Throwable>((error) =>
                {
                    // Falls back to a fixed message when the Throwable or its Message is null.
                    tcs.TrySetResult(new PurchaseResult { IsSuccess = false, ErrorMessage = error?.Message ?? "Purchase failed." });
                }));
            });
            
            _payment.PurchaseProduct(activity.ActivityResultRegistry, purchaseRequest, purchaseCallback);
        }
        catch (System.Exception ex)
        {
            tcs.TrySetException(ex);
        }
        return tcs.Task;
    }

    public Task<bool> ConsumeItemAsync(string purchaseToken)
    {
        var tcs = new TaskCompletionSource<bool>();
        try
        {
            // Without a prior ConnectAsync this returns false instead of throwing.
            if (_payment == null)
            {
                tcs.TrySetResult(false);
                return tcs.Task;
            }

            var consumeCallback = new ActionFunction1<ConsumeCallback>(callback =>
            {
                callback.ConsumeSucceed(new ActionFunction0(() => {
                    tcs.TrySetResult(true);
                }));
                
                callback.ConsumeFailed(new ActionFunction1<Java.Lang.Throwable>((error) => {
                    tcs.TrySetResult(false);
                }));
            });
            
            _payment.ConsumeProduct(purchaseToken, consumeCallback);
        }
        catch (System.Exception ex)
        {
            tcs.TrySetException(ex);
        }
        return tcs.Task;
    }
}

/// <summary>
/// Lets a parameterless C# Action be passed where the library expects a Kotlin zero-argument
/// function.
/// </summary>
public class ActionFunction0 : Java.Lang.Object, IFunction0
{
    private readonly System.Action _action;
    public ActionFunction0(System.Action action) { _action = action; }
    /// <summary>
    /// Always returns null; no value is produced.
    /// </summary>
    public Java.Lang.Object? Invoke() { _action(); return null; }
}

/// <summary>
/// Adapts a one-argument C# Action to a Kotlin one-argument function, narrowing the untyped Java
/// argument to T.
/// </summary>
public class ActionFunction1<T> : Java.Lang.Object, IFunction1 where T : class, global::Android.Runtime.IJavaObject
{
    private readonly System.Action<T> _action;
    public ActionFunction1(System.Action<T> action) { _action = action; }
    public Java.Lang.Object? Invoke(Java.Lang.Object p0) 
    {
        // Fast path when the argument already surfaces as the managed type T.
        if (p0 is T value)
        {
            _action(value);
        }
        else if (p0 != null)
        {
            try
            {
                // Otherwise JavaCast rebinds the Java object to T. If the cast throws, the action
                // is skipped without notice.
                var castValue = global::Android.Runtime.Extensions.JavaCast<T>(p0);
                if (castValue != null) _action(castValue);
            }
            catch { }
        }
        return null; 
    }
}
