/*
 * Drives the ad binding's static API the way the app does. The constructor configures it with a
 * new Application and registers a listener that records each callback it overrides. The two tests
 * then compare what that listener heard after a rewarded ad is prepared, checked and shown, and
 * after an ad that was never prepared is shown.
 */
using Android.App;
using Com.Miralia.Sdk;

namespace Dratador.AncientDomination.Tests.Ads;

/// <summary>The ad binding through its own API, used the way the app's Splash, GameShopPage and
/// GlobalMiraliaListener use it.</summary>
public class MiraliaTests
{
	/// <summary>Overrides the callbacks the app's GlobalMiraliaListener overrides, calling base as it does.</summary>
	sealed class Listener : MiraliaListener
	{
		/// <summary>
		/// Each override calls base and then appends one entry here, so a test can assert the whole
		/// sequence of callbacks in order.
		/// </summary>
		public List<string> Heard { get; } = [];

		public override void Log (string placementId, string message)
		{
			base.Log (placementId, message);
			Heard.Add ("log: " + message);
		}

		public override void OnRewardedAdLoaded (string placementId)
		{
			base.OnRewardedAdLoaded (placementId);
			Heard.Add ("loaded " + placementId);
		}

		public override void OnRewardedAdClosed (string placementId, bool isRewarded)
		{
			base.OnRewardedAdClosed (placementId, isRewarded);
			Heard.Add ($"closed {placementId} rewarded={isRewarded}");
		}
	}

	readonly Android.App.Application application = new ();
	readonly Listener listener = new ();

	/// <summary>
	/// xUnit builds a new instance for each test, so every test configures the binding again and
	/// registers its own fresh listener.
	/// </summary>
	public MiraliaTests ()
	{
		Miralia.Configure (application, "app-id");
		Miralia.AddGlobalListener (listener);
	}

	[Fact]
	public void PreparedRewardedAdIsLoadedThenShownAndClosedWithReward ()
	{
		Miralia.PrepareRewardedAd (application, "rewarded");
		Assert.True (Miralia.IsLoaded ("rewarded"));
		Miralia.ShowAd ("rewarded");

		Assert.Equal (["loaded rewarded", "closed rewarded rewarded=True"], listener.Heard);
	}

	[Fact]
	public void ShowingAnAdNeverPreparedReachesLogWithNotAvailable ()
	{
		Miralia.ShowAd ("never-prepared");

		// Assert.Single requires exactly one callback, a Log entry, so neither a load nor a close
		// was heard for the unprepared placement.
		Assert.Contains ("not available", Assert.Single (listener.Heard));
	}
}
