/*
 * Lets .NET code create a Java PaymentConfiguration from a SecurityCheck and hold it as a managed
 * peer. The static peer-members table caches the Java class and constructor lookups. The peer
 * properties pass that table, the class handle and the managed type to the Java.Lang.Object base.
 * The public constructor creates the Java object through JNI. The internal one wraps a Java object
 * that already exists.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Config;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.config']/class[@name='PaymentConfiguration']"
[global::Android.Runtime.Register ("ir/calvavex/poolakey/config/PaymentConfiguration", DoNotGenerateAcw=true)]
public sealed class PaymentConfiguration : global::Java.Lang.Object {
	/// <summary>
	/// There is one table per class, so constructor IDs are resolved once and reused by later
	/// calls.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/config/PaymentConfiguration", typeof (PaymentConfiguration));

	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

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
	/// Wraps an existing Java object. The transfer argument says whether this peer takes over the
	/// given JNI reference.
	/// </summary>
	internal PaymentConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.config']/class[@name='PaymentConfiguration']/constructor[@name='PaymentConfiguration' and count(parameter)=1 and parameter[1][@type='ir.calvavex.poolakey.config.SecurityCheck']]"
	[global::Android.Runtime.Register (".ctor", "(Lir/calvavex/poolakey/config/SecurityCheck;)V", "")]
	public unsafe PaymentConfiguration (global::IR.Calvavex.Poolakey.Config.SecurityCheck? localSecurityCheck)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If the handle is already set, the Java object exists for this instance, so a second one
		// is not created.
		if (Handle != IntPtr.Zero)
			return;

		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null check object reaches Java as a null reference.
			__args [0] = new global::Java.Interop.JniArgumentValue ((localSecurityCheck == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localSecurityCheck).Handle);
			global::Java.Interop.JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("(Lir/calvavex/poolakey/config/SecurityCheck;)V", this.GetType (), __args);
			// SetHandle must run before FinishCreateInstance, which is given this peer and works
			// through its handle.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lir/calvavex/poolakey/config/SecurityCheck;)V", this, __args);
		} finally {
			// Only the raw handle went to Java, so the argument is kept from being collected until
			// the call is done.
			GC.KeepAlive (localSecurityCheck);
		}
	}
}
