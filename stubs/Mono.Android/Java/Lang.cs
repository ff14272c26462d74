// Stands in for the Android host: Java.Lang's managed peers. Object and Throwable hold a handle of the in-process
// Java VM (Host/JavaVm.cs); new Object() of a managed subclass makes its Java half there.
using Android.Runtime;
using Java.Interop;
using Java.Interop.Host;

namespace Java.Lang;

[Register ("java/lang/Object", DoNotGenerateAcw = true)]
public class Object : IJavaObject, IJavaPeerable
{
	static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

	IntPtr handle;

	public Object () => CreatePeer ();

	public Object (IntPtr handle, JniHandleOwnership transfer)
	{
		if (handle != IntPtr.Zero)
			SetHandle (handle, transfer);
	}

	public IntPtr Handle => handle;
	public virtual JniPeerMembers JniPeerMembers => _members;
	protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
	protected virtual Type ThresholdType => typeof (Object);
	/// <summary>
	/// Here the identity hash is the handle cast to int, unlike Android, which takes Java's
	/// identity hash code of the object.
	/// </summary>
	public int JniIdentityHashCode => (int) handle;
	/// <summary>
	/// The reference is always reported as global, whatever ownership the handle came with, unlike
	/// Android, which reports the reference type it holds.
	/// </summary>
	public JniObjectReference PeerReference => new (handle, JniObjectReferenceType.Global);

	/// <summary>
	/// The transfer argument is ignored here: no global reference is made and no local one is
	/// released, unlike Android, whose SetHandle makes a global reference and deletes a transferred
	/// local one.
	/// </summary>
	protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
	{
		handle = value;
		JavaVm.Bind (value, this);
	}

	public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		=> JNIEnv.Take (handle, transfer, (T?) JavaVm.GetObject (handle, typeof (T)));

	public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		=> GetObject<T> (handle, transfer);

	public void UnregisterFromRuntime () => JavaVm.Unbind (handle, this);

	/// <summary>
	/// Dispose here only unbinds the peer and clears the handle; Android's Dispose also deletes the
	/// JNI reference and runs the virtual Dispose(bool).
	/// </summary>
	public void Dispose ()
	{
		UnregisterFromRuntime ();
		handle = IntPtr.Zero;
	}

	/// <summary>Makes and binds the Java object of a peer built without one (for a managed subclass such as a
	/// listener, its Java half).</summary>
	internal unsafe void CreatePeer () => SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);

	/// <summary>
	/// The peer state is fixed at None and the setters below do nothing, unlike Android, which
	/// stores the state and identity hash it is given.
	/// </summary>
	JniManagedPeerStates IJavaPeerable.JniManagedPeerState => JniManagedPeerStates.None;
	void IJavaPeerable.DisposeUnlessReferenced () => Dispose ();
	void IJavaPeerable.Disposed () { }
	void IJavaPeerable.Finalized () { }
	void IJavaPeerable.SetJniIdentityHashCode (int value) { }
	void IJavaPeerable.SetJniManagedPeerState (JniManagedPeerStates value) { }
	void IJavaPeerable.SetPeerReference (JniObjectReference reference) => SetHandle (reference.Handle, JniHandleOwnership.DoNotTransfer);
}

[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
public class Throwable : System.Exception, IJavaObject, IJavaPeerable
{
	static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

	IntPtr handle;

	public Throwable (IntPtr handle, JniHandleOwnership transfer)
	{
		if (handle != IntPtr.Zero)
			SetHandle (handle, transfer);
	}

	public IntPtr Handle => handle;
	public virtual JniPeerMembers JniPeerMembers => _members;
	protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
	protected virtual Type ThresholdType => typeof (Throwable);
	public int JniIdentityHashCode => (int) handle;
	public JniObjectReference PeerReference => new (handle, JniObjectReferenceType.Global);

	/// <summary>The Java exception's message (getMessage()), which may be null.</summary>
	public override unsafe string Message
		=> JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMessage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;

	/// <summary>
	/// As in Object, the transfer argument is ignored here.
	/// </summary>
	protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
	{
		handle = value;
		JavaVm.Bind (value, this);
	}

	public void UnregisterFromRuntime () => JavaVm.Unbind (handle, this);

	public void Dispose ()
	{
		UnregisterFromRuntime ();
		handle = IntPtr.Zero;
	}

	/// <summary>The Java object behind a Java exception, as a java.lang.Object peer (a Throwable is a Java object).</summary>
	[return: System.Diagnostics.CodeAnalysis.NotNullIfNotNull (nameof (value))]
	public static explicit operator Object? (Throwable? value) => value == null ? null : new Object (value.Handle, JniHandleOwnership.DoNotTransfer);

	JniManagedPeerStates IJavaPeerable.JniManagedPeerState => JniManagedPeerStates.None;
	void IJavaPeerable.DisposeUnlessReferenced () => Dispose ();
	void IJavaPeerable.Disposed () { }
	void IJavaPeerable.Finalized () { }
	void IJavaPeerable.SetJniIdentityHashCode (int value) { }
	void IJavaPeerable.SetJniManagedPeerState (JniManagedPeerStates value) { }
	void IJavaPeerable.SetPeerReference (JniObjectReference reference) => SetHandle (reference.Handle, JniHandleOwnership.DoNotTransfer);
}

[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
public class Exception : Throwable
{
	protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
public class RuntimeException : Exception
{
	protected RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
public class IllegalStateException : RuntimeException
{
	protected IllegalStateException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/InterruptedException", DoNotGenerateAcw = true)]
public class InterruptedException : Exception
{
	protected InterruptedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/Class", DoNotGenerateAcw = true)]
public sealed class Class : Object
{
	internal Class (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/Void", DoNotGenerateAcw = true)]
public sealed class Void : Object
{
	internal Void (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
public sealed class Boolean : Object
{
	internal Boolean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
public sealed class Integer : Object
{
	internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/Long", DoNotGenerateAcw = true)]
public sealed class Long : Object
{
	internal Long (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
}

[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
public interface IRunnable : IJavaObject, IJavaPeerable
{
	[Register ("run", "()V", "")]
	void Run ();
}

[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
internal sealed class IRunnableInvoker : Object, IRunnable
{
	static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Runnable", typeof (IRunnableInvoker));

	public IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

	public override JniPeerMembers JniPeerMembers => _members;

	public unsafe void Run () => _members.InstanceMethods.InvokeAbstractVoidMethod ("run.()V", this, null);
}
