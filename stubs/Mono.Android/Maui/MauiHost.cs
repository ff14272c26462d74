// Stands in for the Android host (MAUI's Android platform layer): what MauiApplication does before CreateMauiApp()
// (the Essentials services, the main thread and its dispatcher) and what MauiAppCompatActivity does after it (the
// window from the app's CreateWindow, its lifecycle, the page on screen), and the handlers it gives the application,
// the window and the page's views, holding their MauiContext (HostHandlers.cs). MauiApplication.OnCreate calls
// InstallEssentials; MauiAppCompatActivity.OnCreate calls CreateWindow; the host runs both on the UI thread
// (RunOnUiThread), as Android runs them on the main thread.
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Microsoft.Maui.Host;

public static class MauiHost
{
	static UiThread? ui;
	static UiDispatcher? dispatcher;
	static readonly ConcurrentQueue<string> opened = new ();
	static readonly List<PageTracker> windows = new ();
	static readonly List<Dialog> dialogs = new ();
	static int layoutRequested;

	static UiThread Ui => LazyInitializer.EnsureInitialized (ref ui, () => new UiThread ());

	/// <summary>What the app handed to other apps, in order: "open &lt;uri&gt;", "browse &lt;uri&gt;", "share &lt;text&gt;", "sign-in &lt;uri&gt;".</summary>
	public static IReadOnlyCollection<string> Opened => opened;

	/// <summary>The page on screen: the top modal page, else the Shell's presented page, else the window's page.</summary>
	public static Page? CurrentPage {
		get {
			lock (windows)
				return windows.LastOrDefault ()?.Current;
		}
	}

	/// <summary>The alerts and action sheets on screen, the last one on top.</summary>
	public static IReadOnlyList<Dialog> Dialogs {
		get {
			lock (dialogs)
				return dialogs.ToArray ();
		}
	}

	/// <summary>The app's private storage (Android's /data/data/&lt;package&gt;), kept across starts; set it before OnCreate.</summary>
	public static string? DataFolder { get; set; }

	/// <summary>The folder holding the app package's files (Android's assets), if any.</summary>
	public static string? AppPackageFolder { get; set; }

	/// <summary>
	/// Installs the Essentials services: preferences, files and cache under DataFolder (by default a folder named after
	/// the package in the user's local data), package files from AppPackageFolder, name and version from
	/// <paramref name="app"/>, the UI thread as MainThread and as the dispatcher.
	/// </summary>
	public static void InstallEssentials (Assembly app)
	{
		var appInfo = new HostAppInfo (app);
		var data = DataFolder ?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), appInfo.PackageName);
		string Folder (string name) => Directory.CreateDirectory (Path.Combine (data, name)).FullName;
		dispatcher = new UiDispatcher (Ui);
		var otherApps = new OtherApps ();
		Set (typeof (Preferences), "SetDefault", new FilePreferences (Folder ("shared_prefs")));
		Set (typeof (FileSystem), "SetCurrent", new HostFileSystem (Folder ("files"), Folder ("cache"), AppPackageFolder));
		Set (typeof (AppInfo), "SetCurrent", appInfo);
		Set (typeof (Connectivity), "SetCurrent", new HostConnectivity ());
		Set (typeof (Launcher), "SetDefault", otherApps);
		Set (typeof (Browser), "SetDefault", otherApps);
		Set (typeof (Share), "SetDefault", otherApps);
		Set (typeof (Clipboard), "SetDefault", new HostClipboard ());
		Set (typeof (HapticFeedback), "SetDefault", new HostHaptics ());
		Set (typeof (DeviceDisplay), "SetCurrent", new HostDisplay ());
		Set (typeof (WebAuthenticator), "SetDefault", new SignInBrowser ());
		typeof (MainThread).GetMethod ("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)!
			.Invoke (null, [() => Ui.IsCurrent, (Action<Action>) (action => dispatcher.Dispatch (action))]);
		DispatcherProvider.SetCurrent (dispatcher);
	}

	/// <summary>
	/// Creates the window through the app's CreateWindow, shows its first page and raises Created and Activated, as the
	/// activity's onCreate, onPostCreate and onResume do.
	/// </summary>
	public static Window CreateWindow (IPlatformApplication platformApplication) => RunOnUiThread (() => {
		// Each window has its own scope of the app's services, as the platform's window scope.
		var context = Context (platformApplication.Services.CreateScope ().ServiceProvider);
		var window = (Window) platformApplication.Application.CreateWindow (new ActivationState (context));
		Attach (window, context);
		lock (windows)
			windows.Add (new PageTracker (window));
		IWindow w = window;
		w.Created ();
		w.Activated ();
		return window;
	});

	/// <summary>Gives the application its handler, holding the app's services with the platform's in front.</summary>
	public static void AttachApplication (IApplication application, IServiceProvider services)
		=> Attach ((Element) application, Context (services));

	/// <summary>The app leaves the screen (onPause, onStop): App.OnSleep runs.</summary>
	public static void Sleep () => EachWindow (w => {
		if (!w.IsActivated)
			return;
		((IWindow) w).Deactivated ();
		((IWindow) w).Stopped ();
	});

	/// <summary>The app comes back (onRestart, onResume): App.OnResume runs.</summary>
	public static void Resume () => EachWindow (w => {
		if (w.IsActivated)
			return;
		((IWindow) w).Resumed ();
		((IWindow) w).Activated ();
	});

	/// <summary>The activity ends (onPause, onStop, onDestroy): its windows get Destroying and leave the screen.</summary>
	public static void Destroy ()
	{
		Sleep ();
		EachWindow (w => ((IWindow) w).Destroying ());
		lock (windows)
			windows.Clear ();
		lock (dialogs)
			dialogs.Clear ();
	}

	/// <summary>The back button: the page on screen may handle it, a Shell pops its stack; false means Android would leave the app.</summary>
	public static bool Back () => RunOnUiThread (() => {
		PageTracker? last;
		lock (windows)
			last = windows.LastOrDefault ();
		return ((IWindow?) last?.Window)?.BackButtonClicked () == true;
	});

	/// <summary>Runs the action on the UI thread and waits for it (and so for all work posted before it).</summary>
	public static void RunOnUiThread (Action action) => Ui.Run (action);

	public static T RunOnUiThread<T> (Func<T> func)
	{
		T result = default!;
		Ui.Run (() => result = func ());
		return result;
	}

	/// <summary>
	/// A view's layout is invalid: the pages on screen are measured and arranged again once the UI thread has done
	/// what it is doing, as Android lays views out before it draws the next frame.
	/// </summary>
	internal static void RequestLayout ()
	{
		if (Interlocked.Exchange (ref layoutRequested, 1) == 0)
			Post (() => {
				layoutRequested = 0;
				PageTracker [] all;
				lock (windows)
					all = windows.ToArray ();
				foreach (var tracker in all)
					tracker.LayOut ();
			});
	}

	/// <summary>Queues the action on the UI thread.</summary>
	public static void Post (Action action) => Ui.Post (_ => action (), null);

	/// <summary>
	/// Gives the element (application, window, page) a handler with the context, as the platform does when it shows it;
	/// a page's views get theirs too, now and when they are added.
	/// </summary>
	internal static void Attach (Element element, IMauiContext context)
	{
		if (element.Handler is not null)
			return;
		IElementHandler handler = element is IView ? new HostViewHandler () : new HostElementHandler ();
		handler.SetMauiContext (context);
		((IElement) element).Handler = handler;
		if (element is not Page page)
			return;
		AttachViews (page, context);
		page.DescendantAdded += (_, e) => AttachViews (e.Element, context);
	}

	static void AttachViews (Element element, IMauiContext context)
	{
		if (element is IView)
			Attach (element, context);
		foreach (var child in ((IElementController) element).LogicalChildren)
			AttachViews (child, context);
	}

	internal static void Show (Dialog dialog)
	{
		lock (dialogs)
			dialogs.Add (dialog);
	}

	internal static void Close (Dialog dialog)
	{
		lock (dialogs)
			dialogs.Remove (dialog);
	}

	static MauiContext Context (IServiceProvider services) => new (new HostServices (services, dispatcher!));

	internal static void Record (string kind, string what)
	{
		opened.Enqueue (kind + " " + what);
		Console.WriteLine ($"[{kind}] {what}");
	}

	/// <summary>An exception no one caught on the UI thread: the app's raiser may handle it, else the process ends.</summary>
	internal static void RaiseUnhandledException (Exception e)
	{
		if (!AndroidEnvironment.Raise (e))
			ExceptionDispatchInfo.Throw (e);
	}

	static void Set (Type service, string method, object implementation)
		=> service.GetMethod (method, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke (null, [implementation]);

	static void EachWindow (Action<Window> action) => RunOnUiThread (() => {
		PageTracker [] all;
		lock (windows)
			all = windows.ToArray ();
		foreach (var tracker in all)
			action (tracker.Window);
	});
}
