// Stands in for the Android host: MAUI's Android-only types (they exist only in net10.0-android) and
// Platform.CurrentActivity/AppContext, added to net10.0's Microsoft.Maui.ApplicationModel.Platform.
using Android.App;
using Android.Content;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui
{
	[Register ("microsoft/maui/MauiApplication", DoNotGenerateAcw = true)]
	public abstract class MauiApplication : Application, IPlatformApplication
	{
		IServiceProvider? services;
		IApplication? application;

		public IServiceProvider Services => services!;
		IApplication IPlatformApplication.Application => application!;

		protected MauiApplication (IntPtr handle, JniHandleOwnership ownership) : base (handle, ownership)
		{
			if (Handle == IntPtr.Zero)
				CreatePeer ();
		}

		protected abstract MauiApp CreateMauiApp ();

		// What MAUI does on Android: Essentials, the main thread and the dispatcher first, then the app.
		public override void OnCreate ()
		{
			Host.MauiHost.RunOnUiThread (() => {
				Host.MauiHost.InstallEssentials (GetType ().Assembly);
				services = CreateMauiApp ().Services;
				application = services.GetRequiredService<IApplication> ();
				Host.MauiHost.AttachApplication (application, services);
				IPlatformApplication.Current = this;
			});
			base.OnCreate ();
		}
	}

	[Register ("microsoft/maui/MauiAppCompatActivity", DoNotGenerateAcw = true)]
	public class MauiAppCompatActivity : AndroidX.Activity.ComponentActivity
	{
		protected internal override void OnCreate (Android.OS.Bundle? savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			Host.MauiHost.CreateWindow (IPlatformApplication.Current!);
		}
	}
}

namespace Microsoft.Maui.Authentication
{
	[Register ("microsoft/maui/authentication/WebAuthenticatorCallbackActivity", DoNotGenerateAcw = true)]
	public class WebAuthenticatorCallbackActivity : Activity
	{
	}
}

namespace Microsoft.Maui.ApplicationModel
{
	public static class AndroidPlatformExtensions
	{
		extension (Platform)
		{
			/// <summary>The activity most recently created.</summary>
			public static Activity? CurrentActivity => Activity.Current;

			/// <summary>The application's context.</summary>
			public static Context AppContext => Application.Context;
		}
	}
}
