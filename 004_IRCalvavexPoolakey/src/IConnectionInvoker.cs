/*
 * State and Disconnect each find their Java method by name and signature in a table tied to the
 * Connection interface and call it on the wrapped handle. The peer properties pass that same
 * table, the interface's class handle and this managed type to the base.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey;

/// <summary>
/// Wraps a Java object implementing ir/calvavex/poolakey/Connection that has no managed peer of
/// its own; both members dispatch to the Java implementation.
/// </summary>
[global::Android.Runtime.Register ("ir/calvavex/poolakey/Connection", DoNotGenerateAcw=true)]
internal sealed class IConnectionInvoker : global::Java.Lang.Object, IConnection {
	/// <summary>
	/// The table is named after the interface, so its lookups resolve against Connection's methods.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members_ir_calvavex_poolakey_Connection = new XAPeerMembers ("ir/calvavex/poolakey/Connection", typeof (IConnectionInvoker));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_ir_calvavex_poolakey_Connection; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members_ir_calvavex_poolakey_Connection.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_ir_calvavex_poolakey_Connection.ManagedPeerType; }
	}

	/// <summary>
	/// This constructor is public, unlike the wrapping constructors of the classes beside it. The
	/// transfer argument says whether the peer takes over the reference.
	/// </summary>
	public IConnectionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	public unsafe global::IR.Calvavex.Poolakey.ConnectionState State {
		get {
			const string __id = "getState.()Lir/calvavex/poolakey/ConnectionState;";
			// Abstract dispatch calls the method through the interface, so whichever Java class
			// implements it runs its own version.
			var __rm = _members_ir_calvavex_poolakey_Connection.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Wraps the returned reference as a ConnectionState peer and releases the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::IR.Calvavex.Poolakey.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	public unsafe void Disconnect ()
	{
		const string __id = "disconnect.()V";
		// Uses the same interface dispatch as State, here for a void method with no arguments.
		_members_ir_calvavex_poolakey_Connection.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}
}
