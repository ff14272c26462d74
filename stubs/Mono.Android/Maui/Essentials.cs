// Stands in for the Android host (MAUI's Android platform layer): the Essentials services that MAUI implements on
// Android and that plain net10.0 leaves throwing NotImplementedInReferenceAssemblyException. MauiHost.InstallEssentials
// puts them in through MAUI's own SetDefault/SetCurrent.
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Microsoft.Maui.Host;

/// <summary>Shared preferences: one JSON file per name in the app's shared_prefs folder, written on each change.</summary>
sealed class FilePreferences (string folder) : IPreferences
{
	readonly Dictionary<string, Dictionary<string, JsonElement>> files = new ();

	public bool ContainsKey (string key, string? sharedName = null)
	{
		lock (files)
			return Values (sharedName).ContainsKey (key);
	}

	public void Remove (string key, string? sharedName = null)
	{
		lock (files)
			if (Values (sharedName).Remove (key))
				Save (sharedName);
	}

	public void Clear (string? sharedName = null)
	{
		lock (files) {
			Values (sharedName).Clear ();
			Save (sharedName);
		}
	}

	public void Set<T> (string key, T value, string? sharedName = null)
	{
		if (value is null) {
			Remove (key, sharedName);
			return;
		}
		lock (files) {
			Values (sharedName) [key] = JsonSerializer.SerializeToElement (value);
			Save (sharedName);
		}
	}

	public T Get<T> (string key, T defaultValue, string? sharedName = null)
	{
		lock (files)
			return Values (sharedName).TryGetValue (key, out var value) ? value.Deserialize<T> ()! : defaultValue;
	}

	string PathOf (string? sharedName) => Path.Combine (folder, (sharedName ?? "preferences") + ".json");

	Dictionary<string, JsonElement> Values (string? sharedName)
	{
		var path = PathOf (sharedName);
		if (!files.TryGetValue (path, out var values))
			files [path] = values = File.Exists (path)
				? JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (path)) ?? new ()
				: new ();
		return values;
	}

	void Save (string? sharedName) => File.WriteAllText (PathOf (sharedName), JsonSerializer.Serialize (Values (sharedName)));
}

/// <summary>The app's files and cache folders; package files come from the app-package folder, if the host has one.</summary>
sealed class HostFileSystem (string appData, string cache, string? package) : IFileSystem
{
	public string AppDataDirectory => appData;
	public string CacheDirectory => cache;

	public Task<Stream> OpenAppPackageFileAsync (string filename)
		=> package is null
			? throw new FileNotFoundException ("The app package holds no such file.", filename)
			: Task.FromResult<Stream> (File.OpenRead (PackagePath (filename)));

	public Task<bool> AppPackageFileExistsAsync (string filename)
		=> Task.FromResult (package is not null && File.Exists (PackagePath (filename)));

	string PackagePath (string filename) => Path.Combine (package!, filename.Replace ('\\', '/'));
}

/// <summary>The app's name and version, as its package declares them: the app assembly's name and version.</summary>
sealed class HostAppInfo (Assembly app) : IAppInfo
{
	public string PackageName => app.GetName ().Name!.ToLowerInvariant ();
	public string Name => app.GetCustomAttribute<AssemblyTitleAttribute> ()?.Title ?? app.GetName ().Name!;
	public Version Version => app.GetName ().Version!;
	public string VersionString => Version.ToString (3);
	public string BuildString => Version.Revision.ToString (CultureInfo.InvariantCulture);
	public void ShowSettingsUI () => MauiHost.Record ("settings", PackageName);
	public AppTheme RequestedTheme => AppTheme.Light;
	public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
	public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}

/// <summary>A phone on Wi-Fi with internet access.</summary>
sealed class HostConnectivity : IConnectivity
{
	public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
	public NetworkAccess NetworkAccess => NetworkAccess.Internet;
	public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged { add { } remove { } }
}

/// <summary>What would leave the app for another one (browser, share sheet): recorded and printed, see MauiHost.Opened.</summary>
sealed class OtherApps : ILauncher, IBrowser, IShare
{
	public Task<bool> CanOpenAsync (Uri uri) => Task.FromResult (true);
	public Task<bool> OpenAsync (Uri uri) => Open ("open", uri.OriginalString);
	public Task<bool> OpenAsync (OpenFileRequest request) => Open ("open", request.File?.FullPath ?? "");
	public Task<bool> TryOpenAsync (Uri uri) => Open ("open", uri.OriginalString);
	public Task<bool> OpenAsync (Uri uri, BrowserLaunchOptions options) => Open ("browse", uri.OriginalString);

	public Task RequestAsync (ShareTextRequest request)
		=> Open ("share", string.Join (" ", new [] { request.Title, request.Subject, request.Text, request.Uri }.Where (s => !string.IsNullOrEmpty (s))));
	public Task RequestAsync (ShareFileRequest request) => Open ("share", request.File?.FullPath ?? "");
	public Task RequestAsync (ShareMultipleFilesRequest request) => Open ("share", string.Join (" ", request.Files?.Select (f => f.FullPath) ?? []));

	static Task<bool> Open (string kind, string what)
	{
		MauiHost.Record (kind, what);
		return Task.FromResult (true);
	}
}

sealed class HostClipboard : IClipboard
{
	string? text;

	public bool HasText => !string.IsNullOrEmpty (text);
	public event EventHandler<EventArgs>? ClipboardContentChanged;

	public Task SetTextAsync (string? value)
	{
		text = value;
		ClipboardContentChanged?.Invoke (this, EventArgs.Empty);
		return Task.CompletedTask;
	}

	public Task<string?> GetTextAsync () => Task.FromResult (text);
}

/// <summary>The vibrator: nothing to feel here.</summary>
sealed class HostHaptics : IHapticFeedback
{
	public bool IsSupported => true;
	public void Perform (HapticFeedbackType type) { }
}

/// <summary>A phone held in landscape: 2400 x 1080 pixels at density 2.75.</summary>
sealed class HostDisplay : IDeviceDisplay
{
	public bool KeepScreenOn { get; set; }
	public DisplayInfo MainDisplayInfo { get; } = new (2400, 1080, 2.75, DisplayOrientation.Landscape, DisplayRotation.Rotation90, 60);
	public event EventHandler<DisplayInfoChangedEventArgs>? MainDisplayInfoChanged { add { } remove { } }
}
