// Stands in for the Android host: Android.Runtime (the [Register] map, JNIEnv and the collection adapters), over
// the in-process Java VM of Host/JavaVm.cs.
using System.Collections;
using Java.Interop;
using Java.Interop.Host;

namespace Android.Runtime;

[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public sealed class RegisterAttribute : Attribute
{
	public RegisterAttribute (string name) => Name = name;

	public RegisterAttribute (string name, string signature, string connector)
	{
		Name = name;
		Signature = signature;
		Connector = connector;
	}

	public string Name { get; }
	public string? Signature { get; set; }
	public string? Connector { get; set; }
	public bool DoNotGenerateAcw { get; set; }
}

public class XAPeerMembers : JniPeerMembers
{
	public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface) { }
}

public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

public interface IJavaObject : IDisposable
{
	IntPtr Handle { get; }
}

public static class JNIEnv
{
	public static IntPtr NewString (string? text) => text == null ? IntPtr.Zero : JavaVm.NewLocal ("java/lang/String", text);

	public static string? GetString (IntPtr value, JniHandleOwnership transfer) => Take (value, transfer, JavaVm.Find (value)?.Value as string);

	public static void DeleteLocalRef (IntPtr value) => JavaVm.DeleteLocal (value);

	public static IntPtr ToLocalJniHandle (IJavaObject? value) => value?.Handle ?? IntPtr.Zero;

	/// <summary>
	/// The element_type argument is ignored in this stub, which clones whatever array the handle
	/// holds, unlike Mono.Android, which uses the element type to convert the elements.
	/// </summary>
	public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type? element_type)
		=> Take (array_ptr, transfer, (JavaVm.Find (array_ptr)?.Value as Array)?.Clone () as Array);

	public static IntPtr NewArray<T> (T []? array) => JavaVm.ToJni (array).l;

	public static void CopyArray<T> (IntPtr src, T [] dest) => Array.Copy ((Array) JavaVm.Find (src)!.Value!, dest, dest.Length);

	public static void CopyArray<T> (T [] src, IntPtr dest) => Array.Copy (src, (Array) JavaVm.Find (dest)!.Value!, src.Length);

	internal static T Take<T> (IntPtr handle, JniHandleOwnership transfer, T value)
	{
		// Only a local reference is deleted in this stub, so TransferGlobalRef leaves the handle
		// alive, unlike Mono.Android, which deletes a global reference for TransferGlobalRef.
		if (transfer == JniHandleOwnership.TransferLocalRef)
			DeleteLocalRef (handle);
		return value;
	}

	internal static IList? Items (IntPtr handle, JniHandleOwnership transfer, Type type)
		=> Take (handle, transfer, (JavaVm.Find (handle)?.Value as IEnumerable)?.Cast<object?> ()
			.Select (v => v is JavaObject o ? JavaVm.GetObject (o.Handle, type == typeof (object) ? typeof (Java.Lang.Object) : type) : v).ToList ());
}

public class JavaList
{
	public static IntPtr ToLocalJniHandle (IList? items) => JavaVm.ToJni (items).l;
	public static IList? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Items (handle, transfer, typeof (object));
}

public class JavaList<T>
{
	public static IntPtr ToLocalJniHandle (IList<T>? items) => JavaVm.ToJni (items).l;
	public static IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Items (handle, transfer, typeof (T))?.Cast<T> ().ToList ();
}

public class JavaArray<T>
{
	public static IntPtr ToLocalJniHandle (IList<T>? items) => JavaVm.ToJni (items?.ToArray ()).l;
	public static IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Items (handle, transfer, typeof (T))?.Cast<T> ().ToList ();
}

public class JavaDictionary
{
	public static IntPtr ToLocalJniHandle (IDictionary? items) => JavaVm.ToJni (items).l;
}

public class JavaSet
{
	public static IntPtr ToLocalJniHandle (ICollection? items) => items == null ? IntPtr.Zero : JavaVm.NewLocal ("java/util/HashSet", items.Cast<object?> ().Distinct ().ToList ());
}

public class InputStreamAdapter
{
	public static IntPtr ToLocalJniHandle (Stream? stream) => stream == null ? IntPtr.Zero : JavaVm.NewLocal ("java/io/InputStream", stream);
}

public class InputStreamInvoker
{
	public static Stream? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Take (handle, transfer, JavaVm.Find (handle)?.Value as Stream);
}

public static class Extensions
{
	public static TResult? JavaCast<TResult> (this IJavaObject? instance) where TResult : class, IJavaObject
		=> instance as TResult ?? (TResult?) JavaVm.GetObject (instance?.Handle ?? IntPtr.Zero, typeof (TResult));
}

public class RaiseThrowableEventArgs : EventArgs
{
	public RaiseThrowableEventArgs (Exception exception) => Exception = exception;

	public Exception Exception { get; }
	public bool Handled { get; set; }
}

public static class AndroidEnvironment
{
	public static event EventHandler<RaiseThrowableEventArgs>? UnhandledExceptionRaiser;

	/// <summary>Offers an exception that leaves a Java-to-managed call to the app; true when the app handled it.</summary>
	internal static bool Raise (Exception e)
	{
		var args = new RaiseThrowableEventArgs (e);
		UnhandledExceptionRaiser?.Invoke (null, args);
		return args.Handled;
	}
}
