// Stands in for the Android host: Android.App, Android.Content and Android.OS as the app and the bindings use them.
// Framework objects keep their state in managed fields; each is a Java object of the in-process Java VM.
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : ContextWrapper
	{
		Android.Views.Window? window;

		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>The activity most recently created (Platform.CurrentActivity).</summary>
		internal static Activity? Current { get; private set; }

		public Android.Views.Window Window => window ??= new Android.Views.Window (this);

		public T? FindViewById<T> (int id) where T : View => Window.DecorView.FindViewById<T> (id);

		/// <summary>
		/// The one other activity on this host is the speech recognizer (Android.Speech.HostRecognizer); its result
		/// comes back to OnActivityResult on the UI thread once it finishes. Other intents find no activity.
		/// </summary>
		public virtual void StartActivityForResult (Intent intent, int requestCode)
		{
			// Any other intent returns without effect, whereas Android throws
			// ActivityNotFoundException when no activity can handle it.
			if (intent.Action != Android.Speech.RecognizerIntent.ActionRecognizeSpeech)
				return;
			var (result, data) = Android.Speech.HostRecognizer.Answer ();
			Microsoft.Maui.Host.MauiHost.Post (() => OnActivityResult (requestCode, result, data));
		}

		protected internal virtual void OnCreate (Bundle? savedInstanceState) => Current = this;

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent? data) { }

		/// <summary>The permission prompt is answered yes: the host has no one to refuse it.</summary>
		public void RequestPermissions (string[] permissions, int requestCode)
		{
			// No OnRequestPermissionsResult callback follows, unlike Android, which reports the
			// user's choice through that callback; here the permissions only join Granted, which
			// ContextCompat.CheckSelfPermission reads.
			lock (Granted)
				Granted.UnionWith (permissions);
		}

		internal static readonly HashSet<string> Granted = new ();
	}

	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	/// <summary>What the system calls to drive an activity through its lifecycle.</summary>
	public class Instrumentation
	{
		public virtual void CallActivityOnCreate (Activity activity, Bundle? icicle) => activity.OnCreate (icicle);
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		static Context? context;

		/// <summary>
		/// Each Application made replaces the shared context, and Context gives null before any
		/// exists, unlike Mono.Android, where Application.Context is the process's application
		/// context from start-up.
		/// </summary>
		public Application () => context = this;
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) => context = this;

		/// <summary>The application's context: the Application object of this process.</summary>
		public static Context Context => context!;

		public virtual void OnCreate () { }
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper
	{
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string? Theme { get; set; }
		public bool MainLauncher { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public bool Exported { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public bool NoHistory { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute (string [] actions) : Attribute
	{
		public string [] Actions => actions;
		public string []? Categories { get; set; }
		public string? DataScheme { get; set; }
		public string? DataHost { get; set; }
	}
}

namespace Android.App.Job
{
	[Register ("android/app/job/JobService", DoNotGenerateAcw = true)]
	public abstract class JobService : Service
	{
		protected JobService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract bool OnStartJob (JobParameters? @params);
		public abstract bool OnStopJob (JobParameters? @params);
	}

	[Register ("android/app/job/JobParameters", DoNotGenerateAcw = true)]
	public sealed class JobParameters : Java.Lang.Object
	{
		internal JobParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		protected ContextWrapper () { }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

		readonly Dictionary<string, object?> extras = [];

		public Intent (string? action) => Action = action;

		public string? Action { get; }
		public Android.Net.Uri? Data { get; set; }

		public Intent PutExtra (string? name, string? value)
		{
			extras [name!] = value;
			return this;
		}

		public IList<string>? GetStringArrayListExtra (string? name) => extras.GetValueOrDefault (name!) as IList<string>;

		public Intent PutStringArrayListExtra (string? name, IList<string>? value)
		{
			extras [name!] = value;
			return this;
		}
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	[Flags]
	public enum ConfigChanges { Orientation = 0x80, ScreenLayout = 0x100, UiMode = 0x200, ScreenSize = 0x400, SmallestScreenSize = 0x800, Density = 0x1000 }

	public enum ScreenOrientation { SensorLandscape = 6 }

	public enum Permission { Granted = 0, Denied = -1 }
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
		}
	}
}

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		public Bundle () { }
		internal Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public enum BuildVersionCodes { P = 28, R = 30 }

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>The API level this host answers as.</summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
		}
	}
}
