using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

/// <summary>
/// Binds to the Java class com/miralia/sdk/Y0; DoNotGenerateAcw means no Android callable wrapper is
/// emitted, so the Java class must already exist at run time.
/// </summary>
[global::Android.Runtime.Register("com/miralia/sdk/Y0", DoNotGenerateAcw=true)]
public abstract class AdLoaderBase : global::JavaPeerBase
{
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// All JNI lookups for this type go through this one table, keyed by the Java class name, so
	/// renaming the Java side breaks every member below.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/Y0", typeof (AdLoaderBase));

	/// <summary>
	/// Used by the runtime to wrap an existing Java object; transfer says whether this peer takes
	/// over the JNI reference.
	/// </summary>
	protected AdLoaderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe AdLoaderBase () : base (
		IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A subclass may already have set the handle while the Java object was being built;
		// creating a second instance here would orphan it.
		if (Handle != IntPtr.Zero)
			return;

		var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// The local reference from StartCreateInstance is handed over to this peer, so it must not
		// be deleted separately.
		SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	[global::Android.Runtime.Register ("a", "()Z", "")]
	public unsafe bool IsAdReady ()
	{
		// Nonvirtual call: the Java implementation of a.()Z always runs, even if a Java subclass
		// overrides it.
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("a.()Z", this, null);
	}

	[global::Android.Runtime.Register ("a", "(Z)V", "")]
	public unsafe void SetEnabled (bool p0)
	{
		// One slot per JNI argument; the stack buffer lives only for this call, which is all JNI
		// needs.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.(Z)V", this, __args);
	}

}
