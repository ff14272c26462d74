/*
 * Gives the runtime a concrete type for wrapping Java MiraliaNativeCallback objects that have no
 * managed peer. It adds no overrides. Its own member table makes the wrapper's type match, so the
 * inherited OnAdLoaded and OnAdShown make ordinary virtual Java calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/MiraliaNativeCallback", DoNotGenerateAcw=true)]
internal partial class MiraliaNativeCallbackInvoker : MiraliaNativeCallback
{
#pragma warning disable 1591

	/// <summary>
	/// Wraps a reference handed in from Java; there is no constructor here that creates a Java
	/// object.
	/// </summary>
	public MiraliaNativeCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

#pragma warning disable 1591

	/// <summary>
	/// Bound to the invoker type so virtual dispatch is chosen for its instances.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/MiraliaNativeCallback", typeof (MiraliaNativeCallbackInvoker));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}
#pragma warning restore 1591
}
