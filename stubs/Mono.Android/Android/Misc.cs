// Stands in for the Android host: the remaining Android namespaces the app and the bindings name.
using Android.Content;
using Android.Runtime;

namespace Android
{
	public static class Resource
	{
		public static class Id
		{
			public const int Content = 0x01020002;
		}
	}
}

namespace Android.Util
{
	[Register ("android/util/AttributeSet")]
	public interface IAttributeSet : IJavaObject, Java.Interop.IJavaPeerable
	{
	}

	public static class Log
	{
		/// <summary>Writes to the host's error output, as logcat shows it.</summary>
		public static int Error (string tag, string msg)
		{
			var line = $"E/{tag}: {msg}";
			Console.Error.WriteLine (line);
			// Gives the length in characters of the formatted "E/tag: msg" line, while Android's
			// Log.e gives the number of bytes written to the log.
			return line.Length;
		}
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract class Drawable : Java.Lang.Object
	{
		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Window
{
	[Register ("android/window/OnBackInvokedCallback")]
	public interface IOnBackInvokedCallback : IJavaObject, Java.Interop.IJavaPeerable
	{
	}
}

namespace Android.Webkit
{
	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public class WebViewClient : Java.Lang.Object
	{
		protected WebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Database.Sqlite
{
	[Register ("android/database/sqlite/SQLiteDatabase", DoNotGenerateAcw = true)]
	public sealed class SQLiteDatabase : Java.Lang.Object
	{
		internal SQLiteDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Locations
{
	[Register ("android/location/LocationManager", DoNotGenerateAcw = true)]
	public class LocationManager : Java.Lang.Object
	{
		protected LocationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object
	{
		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Provider
{
	[Register ("android/provider/MediaStore", DoNotGenerateAcw = true)]
	public sealed class MediaStore : Java.Lang.Object
	{
		internal MediaStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Speech
{
	[Register ("android/speech/SpeechRecognizer", DoNotGenerateAcw = true)]
	public class SpeechRecognizer : Java.Lang.Object
	{
		protected SpeechRecognizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>The host's recognizer (HostRecognizer) is installed.</summary>
		public static bool IsRecognitionAvailable (Context context) => true;
	}

	/// <summary>
	/// Stands in for the device's speech recognition app: its activity answers ACTION_RECOGNIZE_SPEECH with what the
	/// microphone heard last (Heard, said by the host's user, heard once) as the one result, or is canceled when it
	/// heard nothing.
	/// </summary>
	public static class HostRecognizer
	{
		static string? heard;

		public static string? Heard {
			get => heard;
			set => heard = value;
		}

		internal static (Android.App.Result, Intent?) Answer ()
		{
			if (Interlocked.Exchange (ref heard, null) is not { } text)
				return (Android.App.Result.Canceled, null);
			var data = new Intent (null);
			data.PutStringArrayListExtra (RecognizerIntent.ExtraResults, [text]);
			return (Android.App.Result.Ok, data);
		}
	}

	[Register ("android/speech/RecognizerIntent", DoNotGenerateAcw = true)]
	public class RecognizerIntent : Java.Lang.Object
	{
		public const string ActionRecognizeSpeech = "android.speech.action.RECOGNIZE_SPEECH";
		public const string ExtraLanguageModel = "android.speech.extra.LANGUAGE_MODEL";
		public const string LanguageModelFreeForm = "free_form";
		public const string ExtraLanguage = "android.speech.extra.LANGUAGE";
		public const string ExtraPrompt = "android.speech.extra.PROMPT";
		public const string ExtraResults = "android.speech.extra.RESULTS";

		protected RecognizerIntent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace _Microsoft.Android.Resource.Designer
{
	public class Resource
	{
	}
}
