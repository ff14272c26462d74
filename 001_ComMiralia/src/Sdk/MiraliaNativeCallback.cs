/*
 * Binds the Java class com/miralia/sdk/MiraliaNativeCallback so a managed subclass can override
 * OnAdLoaded and OnAdShown and receive Java's onAdLoaded and onAdShown calls. Both methods also
 * have bodies that call the Java method, so an override may call its base. Incoming calls go
 * through cached delegates to static n_ methods, which resolve the managed object and its
 * argument. Outgoing calls go through InvokeVirtualVoidMethod on the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/MiraliaNativeCallback", DoNotGenerateAcw=true)]
public abstract partial class MiraliaNativeCallback : global::Com.Miralia.Sdk.MiraliaCallback
{
	/// <summary>
	/// Holds the onAdLoaded delegate once created. Although it is declared here, only
	/// GetOnAdLoaded_Lcom_miralia_sdk_NativeAd_Handler reads or sets it.
	/// </summary>
	static global::System.Delegate? cb_onAdLoaded_OnAdLoaded_Lcom_miralia_sdk_NativeAd__V;
#pragma warning disable 1591

	/// <summary>
	/// Hides the inherited class_ref so code in this assembly gets this Java class's handle.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Handed to the runtime so member lookups resolve against MiraliaNativeCallback rather than
	/// the base class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference without creating a Java object.
	/// </summary>
	protected MiraliaNativeCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe MiraliaNativeCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java instance already exists for this object, so no second one
		// is created.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Named by the Register attribute on OnAdLoaded. The runtime calls it to get the delegate for
	/// the Java method's native side.
	/// </summary>
	static global::System.Delegate GetOnAdLoaded_Lcom_miralia_sdk_NativeAd_Handler ()
	{
		return cb_onAdLoaded_OnAdLoaded_Lcom_miralia_sdk_NativeAd__V ?? (cb_onAdLoaded_OnAdLoaded_Lcom_miralia_sdk_NativeAd__V = new _JniMarshal_PPL_V (n_OnAdLoaded_Lcom_miralia_sdk_NativeAd_));
	}

	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_OnAdLoaded_Lcom_miralia_sdk_NativeAd_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_ad)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __runtime))
			return;

		try {
			// The resolved object may be a managed subclass, so the call to OnAdLoaded below
			// reaches its override.
			global::Com.Miralia.Sdk.MiraliaNativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaNativeCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// native_ad is wrapped without taking over the reference, which the JNI caller still
			// owns.
			global::Com.Miralia.Sdk.NativeAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.NativeAd> (native_ad, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdLoaded (p0);
		} catch (global::System.Exception __e) {
			__runtime.OnUserUnhandledException (ref __envRef, __e);
		} finally {
		global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envRef);
		}
	}

	[global::Android.Runtime.Register ("onAdLoaded", "(Lcom/miralia/sdk/NativeAd;)V", "GetOnAdLoaded_Lcom_miralia_sdk_NativeAd_Handler")]
	public virtual unsafe void OnAdLoaded (global::Com.Miralia.Sdk.NativeAd? ad)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((ad == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ad).Handle);
			// For a managed subclass this calls the Java method non-virtually, so a
			// base.OnAdLoaded call from an override runs the Java body instead of looping back
			// into the override through Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onAdLoaded.(Lcom/miralia/sdk/NativeAd;)V", (IJavaPeerable) this, __args);
		} finally {
			// Keeps the ad wrapper reachable until the Java call has returned.
			global::System.GC.KeepAlive (ad);
		}
	}

	/// <summary>
	/// This class's own onAdShown delegate cache, separate from the field of the same name in
	/// AdEventListener.
	/// </summary>
	static global::System.Delegate? cb_onAdShown_OnAdShown_V;
	static global::System.Delegate GetOnAdShownHandler ()
	{
		return cb_onAdShown_OnAdShown_V ?? (cb_onAdShown_OnAdShown_V = new _JniMarshal_PP_V (n_OnAdShown));
	}

	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_OnAdShown (global::System.IntPtr jnienv, global::System.IntPtr native__this)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __runtime))
			return;

		try {
			global::Com.Miralia.Sdk.MiraliaNativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaNativeCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdShown ();
		} catch (global::System.Exception __e) {
			__runtime.OnUserUnhandledException (ref __envRef, __e);
		} finally {
		global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envRef);
		}
	}

	[global::Android.Runtime.Register ("onAdShown", "()V", "GetOnAdShownHandler")]
	public virtual unsafe void OnAdShown ()
	{
		// Same non-virtual rule as OnAdLoaded, so an override calling base.OnAdShown does not
		// re-enter itself.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("onAdShown.()V", this, null);
	}

	/// <summary>
	/// Ties the Java class name to this type; every id used above resolves through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/MiraliaNativeCallback", typeof (MiraliaNativeCallback));
#pragma warning restore 1591
}
