// Stands in for the Android host: Java.Interop's value types and the marshal-method entry points. The calls reach
// the in-process Java VM of Host/JavaVm.cs.
using System.Runtime.InteropServices;
using Java.Interop.Host;

namespace Java.Interop;

public enum JniObjectReferenceType { Invalid, Local, Global, WeakGlobal }

public readonly struct JniObjectReference
{
	public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
	{
		Handle = handle;
		Type = type;
	}

	public IntPtr Handle { get; }
	public JniObjectReferenceType Type { get; }
}

/// <summary>One JNI argument or return value (jvalue): a union of the primitive kinds and an object handle.</summary>
[StructLayout (LayoutKind.Explicit)]
public struct JniArgumentValue
{
	[FieldOffset (0)] internal bool z;
	[FieldOffset (0)] internal sbyte b;
	[FieldOffset (0)] internal char c;
	[FieldOffset (0)] internal short s;
	[FieldOffset (0)] internal int i;
	[FieldOffset (0)] internal long j;
	[FieldOffset (0)] internal float f;
	[FieldOffset (0)] internal double d;
	[FieldOffset (0)] internal IntPtr l;

	public JniArgumentValue (bool value) : this () => z = value;
	public JniArgumentValue (sbyte value) : this () => b = value;
	public JniArgumentValue (char value) : this () => c = value;
	public JniArgumentValue (short value) : this () => s = value;
	public JniArgumentValue (int value) : this () => i = value;
	public JniArgumentValue (long value) : this () => j = value;
	public JniArgumentValue (float value) : this () => f = value;
	public JniArgumentValue (double value) : this () => d = value;
	public JniArgumentValue (IntPtr value) : this () => l = value;
	public JniArgumentValue (JniObjectReference value) : this () => l = value.Handle;
	public JniArgumentValue (IJavaPeerable? value) : this () => l = value?.PeerReference.Handle ?? IntPtr.Zero;
}

public enum JniManagedPeerStates { None = 0, Activatable = 1, Replaceable = 2 }

public interface IJavaPeerable : IDisposable
{
	int JniIdentityHashCode { get; }
	JniObjectReference PeerReference { get; }
	JniPeerMembers JniPeerMembers { get; }
	JniManagedPeerStates JniManagedPeerState { get; }
	void DisposeUnlessReferenced ();
	void Disposed ();
	void Finalized ();
	void SetJniIdentityHashCode (int value);
	void SetJniManagedPeerState (JniManagedPeerStates value);
	void SetPeerReference (JniObjectReference reference);
	void UnregisterFromRuntime ();
}

public struct JniTransition
{
}

public class JniRuntime
{
	public static JniRuntime CurrentRuntime { get; } = new JniRuntime ();

	/// <summary>An exception that leaves a Java-to-managed call goes to Java: the app's raiser may handle it, else it
	/// reaches the Java caller (and from there the managed code that made the Java call).</summary>
	public virtual void OnUserUnhandledException (ref JniTransition transition, Exception e) => JavaVm.Uncaught (e);
}

public static class JniEnvironment
{
	public static bool BeginMarshalMethod (IntPtr jnienv, out JniTransition transition, [System.Diagnostics.CodeAnalysis.NotNullWhen (true)] out JniRuntime? runtime)
	{
		transition = default;
		runtime = JniRuntime.CurrentRuntime;
		return true;
	}

	public static void EndMarshalMethod (ref JniTransition transition)
	{
	}

	public static class Booleans
	{
		public static sbyte ToByte (bool value) => value ? (sbyte) 1 : (sbyte) 0;
		public static bool ToBoolean (sbyte value) => value != 0;
	}
}

public sealed class JniType
{
	readonly string name;

	internal JniType (string name) => this.name = name;

	public JniObjectReference PeerReference => new JniObjectReference (JavaVm.ClassObject (name), JniObjectReferenceType.Global);
}
