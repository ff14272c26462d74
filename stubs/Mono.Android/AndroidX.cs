// Stands in for the Android host: the AndroidX (Jetpack) types the app and the billing binding name.
using Android.Runtime;
using Android.Views;

namespace AndroidX.Activity
{
	[Register ("androidx/activity/ComponentActivity", DoNotGenerateAcw = true)]
	public class ComponentActivity : Android.App.Activity
	{
		AndroidX.Activity.Result.ActivityResultRegistry? registry;

		public ComponentActivity () { }
		protected ComponentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AndroidX.Activity.Result.ActivityResultRegistry ActivityResultRegistry => registry ??= new ();
	}
}

namespace AndroidX.Activity.Result
{
	/// <summary>The activity's registry of launched-for-result requests; the billing library is handed it.</summary>
	[Register ("androidx/activity/result/ActivityResultRegistry", DoNotGenerateAcw = true)]
	public class ActivityResultRegistry : Java.Lang.Object
	{
		internal ActivityResultRegistry () { }
		protected ActivityResultRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace AndroidX.Core.View
{
	public static class WindowCompat
	{
		public static void SetDecorFitsSystemWindows (Window window, bool decorFitsSystemWindows) => window.DecorFitsSystemWindows = decorFitsSystemWindows;
	}

	public static class ViewCompat
	{
		/// <summary>Keeps the listener on the view; this host has no system bars, so no insets are dispatched.</summary>
		public static void SetOnApplyWindowInsetsListener (Android.Views.View view, IOnApplyWindowInsetsListener? listener) => view.OnApplyWindowInsetsListener = listener;
	}

	[Register ("androidx/core/view/OnApplyWindowInsetsListener")]
	public interface IOnApplyWindowInsetsListener : IJavaObject, Java.Interop.IJavaPeerable
	{
		WindowInsetsCompat OnApplyWindowInsets (Android.Views.View? v, WindowInsetsCompat insets);
	}

	[Register ("androidx/core/view/WindowInsetsCompat", DoNotGenerateAcw = true)]
	public class WindowInsetsCompat : Java.Lang.Object
	{
		WindowInsetsCompat () { }
		protected WindowInsetsCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Insets with nothing left to apply.</summary>
		public static WindowInsetsCompat Consumed { get; } = new ();
	}
}

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		public static Android.Content.PM.Permission CheckSelfPermission (Android.Content.Context context, string permission)
		{
			lock (Android.App.Activity.Granted)
				return Android.App.Activity.Granted.Contains (permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
		}
	}
}
