/*
 * Turns the ad SDK's listener callbacks into three static events that app code can subscribe to
 * without holding a listener instance. Each callback runs the base implementation first and then
 * raises its event on the main thread, so handlers can update UI directly.
 */
using System;
using Com.Miralia.Sdk;
using Microsoft.Maui.ApplicationModel;

namespace Dratador.AncientDomination.Helpers;

public class GlobalMiraliaListener : MiraliaListener
{
    /// <summary>
    /// These events are static, so every subscriber hears every listener instance and receives each
    /// placement's callbacks, without the placement id.
    /// </summary>
    public static event Action<string>? OnAdError;
    public static event Action? OnAdLoaded;
    public static event Action<bool>? OnAdClosedWithReward;

    public override void Log(string? placementId, string? message)
    {
        base.Log(placementId, message);
        // Errors are detected only by keywords in log text: "error", "fail", "timeout", "no ad" or
        // "not available", matched case-insensitively. Any other log message is passed to the base
        // implementation only.
        if (message != null && 
            (message.Contains("error", StringComparison.OrdinalIgnoreCase) || 
             message.Contains("fail", StringComparison.OrdinalIgnoreCase) || 
             message.Contains("timeout", StringComparison.OrdinalIgnoreCase) ||
             message.Contains("no ad", StringComparison.OrdinalIgnoreCase) ||
             message.Contains("not available", StringComparison.OrdinalIgnoreCase)))
        {
            MainThread.BeginInvokeOnMainThread(() => OnAdError?.Invoke(message));
        }
    }

    public override void OnRewardedAdLoaded(string? placementId)
    {
        base.OnRewardedAdLoaded(placementId);
        MainThread.BeginInvokeOnMainThread(() => OnAdLoaded?.Invoke());
    }

    public override void OnRewardedAdClosed(string? placementId, bool isRewarded)
    {
        base.OnRewardedAdClosed(placementId, isRewarded);
        // isRewarded is forwarded as given, so subscribers decide whether to grant the reward.
        MainThread.BeginInvokeOnMainThread(() => OnAdClosedWithReward?.Invoke(isRewarded));
    }
}
