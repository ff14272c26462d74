/*
 * Binds the Java class GetSkuDetailFunctionKt in the skudetail package as a sealed managed peer
 * that exposes no callable members. Its only role is to tie this .NET type to that Java class, so
 * the runtime can wrap instances of it and look up its class handle. All three overridden members
 * read from the single static peer-member table.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Billing.Skudetail;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.billing.skudetail']/class[@name='GetSkuDetailFunctionKt']"
[global::Android.Runtime.Register("ir/calvavex/poolakey/billing/skudetail/GetSkuDetailFunctionKt", DoNotGenerateAcw=true)]
public sealed class GetSkuDetailFunctionKt : global::Java.Lang.Object {
	/// <summary>
	/// Built once for the type; it pairs the JNI class name with this managed type, and every
	/// property below reads from it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/billing/skudetail/GetSkuDetailFunctionKt", typeof (GetSkuDetailFunctionKt));

	internal static IntPtr class_ref {
		// Raw handle of the Java class object, taken from the table's peer type.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// The Java.Lang.Object base reads this class handle, and ThresholdType below, to learn which
	/// Java class and managed type this binding stands for.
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
	/// Used when the runtime wraps a Java instance that already exists; transfer says whether this
	/// wrapper takes over the JNI reference or leaves it with the caller.
	/// </summary>
	internal GetSkuDetailFunctionKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
