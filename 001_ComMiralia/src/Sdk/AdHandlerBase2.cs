/*
 * Managed peer for the Java class com/miralia/sdk/U0, with no members beyond what Java.Lang.Object
 * needs to bind it. With DoNotGenerateAcw the build makes no Java wrapper class for it, because
 * the Java class already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

/// <summary>
/// Binds com/miralia/sdk/U0, the loader a network adapter's GetLoader returns.
/// </summary>
[global::Android.Runtime.Register("com/miralia/sdk/U0", DoNotGenerateAcw=true)]
public class AdHandlerBase2 : global::Java.Lang.Object
{
	/// <summary>
	/// One static set of peer members for the type, tying the JNI name to AdHandlerBase2; every
	/// override below reads from it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/U0", typeof (AdHandlerBase2));

	/// <summary>
	/// Exposes the Java class handle to code elsewhere in this assembly.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// The base compares an instance's own type against this class and the type below when it
	/// chooses how to dispatch calls.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Only constructor: the object is made on the Java side and only wrapped here.
	/// </summary>
	protected AdHandlerBase2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
