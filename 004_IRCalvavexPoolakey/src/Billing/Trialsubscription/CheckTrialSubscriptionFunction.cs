/*
 * Maps the Java class CheckTrialSubscriptionFunctionKt in the trialsubscription package to a
 * sealed .NET peer type that has no methods of its own. The static peer-member table is the one
 * source of the class handle and managed type reported by the properties below. .NET code never
 * constructs it directly: the only constructor is internal and takes an existing JNI reference.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Billing.Trialsubscription;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.billing.trialsubscription']/class[@name='CheckTrialSubscriptionFunctionKt']"
[global::Android.Runtime.Register("ir/calvavex/poolakey/billing/trialsubscription/CheckTrialSubscriptionFunctionKt", DoNotGenerateAcw=true)]
public sealed class CheckTrialSubscriptionFunctionKt : global::Java.Lang.Object {
	/// <summary>
	/// One table per type, created when the type is first used; it links the JNI class name to this
	/// managed type.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/billing/trialsubscription/CheckTrialSubscriptionFunctionKt", typeof (CheckTrialSubscriptionFunctionKt));

	internal static IntPtr class_ref {
		// Returns the handle of the Java class itself, not of any instance.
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

	/// <summary>
	/// Reports this managed type to the base class, paired with the class handle from
	/// ThresholdClass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Runtime entry point for wrapping an existing Java object; transfer decides who owns the JNI
	/// reference afterwards.
	/// </summary>
	internal CheckTrialSubscriptionFunctionKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
