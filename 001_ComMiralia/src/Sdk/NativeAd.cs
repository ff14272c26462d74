/*
 * Binds the concrete Java class com/miralia/sdk/NativeAd, so C# can create instances and read the
 * list that getAllAds returns. Construction and property access both go through _members with
 * name-and-signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

/// <summary>
/// Binds com/miralia/sdk/NativeAd without generating a Java wrapper type.
/// </summary>
[global::Android.Runtime.Register("com/miralia/sdk/NativeAd", DoNotGenerateAcw = true)]
public class NativeAd : global::Java.Lang.Object {
	private static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/NativeAd", typeof (NativeAd));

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

	protected NativeAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[Register (".ctor", "()V", "")]
	public unsafe NativeAd () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means a Java instance is already attached, so the constructor returns
		// before creating another.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// The runtime type lets a subclass get its own Java counterpart, and SetHandle links the
		// peer before FinishCreateInstance runs the ()V constructor.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	public unsafe global::System.Collections.Generic.IList<global::Com.Miralia.Sdk.NativeAd> AllAds {
		[Register ("getAllAds", "()Ljava/util/ArrayList;", "")]
		get {
			const string __id = "getAllAds.()Ljava/util/ArrayList;";
			// getAllAds returns a java.util.ArrayList, which FromJniHandle wraps as
			// IList<NativeAd> while taking over the local reference. Each read of AllAds makes a
			// fresh nonvirtual Java call.
			return global::Android.Runtime.JavaList<global::Com.Miralia.Sdk.NativeAd>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
