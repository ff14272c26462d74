// Stands in for the Android host: the Java side of the ad SDK (com.miralia.sdk) and the ad service behind it. No ad
// network is reached: a rewarded ad is ready as soon as it is prepared, and showing it plays nothing and ends with the
// user closing it after earning the reward. Until configure is called it serves no ads. Every event goes to the
// listeners added with addGlobalListener. Its state lasts one app process: configure, which the app calls once in each
// process (Application.onCreate), starts it anew, so an app started again here hears no listener of the one before.
namespace Java.Interop.Host.Miralia;

[JavaClass ("com/miralia/sdk/Miralia")]
sealed class Miralia : JavaObject
{
	static readonly List<JavaObject> listeners = [];
	static readonly HashSet<string> loaded = [];
	static string? appId;

	public static void Configure (JavaObject? application, string? appId)
	{
		lock (listeners)
			listeners.Clear ();
		lock (loaded)
			loaded.Clear ();
		Miralia.appId = appId;
	}

	public static void AddGlobalListener (JavaObject? listener)
	{
		lock (listeners)
			if (listener != null && !listeners.Contains (listener))
				listeners.Add (listener);
	}

	public static void PrepareRewardedAd (JavaObject? context, string? placementId)
	{
		if (appId == null) {
			Tell ("log.(Ljava/lang/String;Ljava/lang/String;)V", placementId, "Rewarded ad failed to load: configure was not called.");
			return;
		}
		lock (loaded)
			loaded.Add (placementId ?? "");
		Tell ("onRewardedAdLoaded.(Ljava/lang/String;)V", placementId);
	}

	public static bool IsLoaded (string? placementId)
	{
		lock (loaded)
			return loaded.Contains (placementId ?? "");
	}

	/// <summary>A prepared ad is shown once; one never prepared (or already shown) is not available.</summary>
	public static void ShowAd (string? placementId)
	{
		bool ready;
		lock (loaded)
			ready = loaded.Remove (placementId ?? "");
		if (!ready) {
			Tell ("log.(Ljava/lang/String;Ljava/lang/String;)V", placementId, $"Rewarded ad for placement {placementId} is not available: it was not prepared.");
			return;
		}
		Tell ("onRewardedAdShown.(Ljava/lang/String;)V", placementId);
		Tell ("onRewardedAdClosed.(Ljava/lang/String;Z)V", placementId, true);
	}

	static void Tell (string member, params object? [] args)
	{
		JavaObject [] all;
		lock (listeners)
			all = listeners.ToArray ();
		foreach (var listener in all)
			listener.Call (member, args);
	}
}
