/*
 * Lets managed code handle ad events raised by the Java class com/miralia/sdk/C: a subclass
 * overrides the five abstract handlers, and Java calls reach them through native callbacks. For
 * each registered Java method, the runtime asks the matching Get...Handler method for a delegate.
 * That delegate wraps a static n_ method, which finds the managed object behind the Java this,
 * converts the JNI arguments and calls the override. Every field, method and constructor lookup
 * goes through the shared _members table, which ties this type to the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/C", DoNotGenerateAcw=true)]
public abstract partial class AdEventListener : global::Com.Miralia.Sdk.MiraliaCallback
{
#pragma warning disable 1591

	/// <summary>
	/// Registered against the Java method a with this signature. The attribute's third argument
	/// names the static method the runtime calls to get the native callback for it.
	/// </summary>
	[global::Android.Runtime.Register ("a", "(Lcom/miralia/sdk/NativeAd;Ljava/lang/String;)V", "GetA_Lcom_miralia_sdk_NativeAd_Ljava_lang_String_Handler")]
	public abstract void OnNativeAdResult (global::Com.Miralia.Sdk.NativeAd? p0, string? p1);

	/// <summary>
	/// Wraps an existing Java reference instead of creating a Java object. transfer states whether
	/// this wrapper takes over that reference.
	/// </summary>
	protected AdEventListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe AdEventListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java instance already exists for this object, as when Java
		// code constructed it, so no second one is created.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// Passing the runtime type rather than AdEventListener lets a managed subclass get an
		// instance of its own Java counterpart class, whose methods call back into the overrides.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
		// The peer takes over the new local reference, so nothing here frees it separately.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// The Java constructor runs only after the handle is set, so callbacks made during
		// construction can already find this managed object.
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Caches the delegate so the same one is handed out each time. Being held in a static field,
	/// it stays reachable while native code can still call it.
	/// </summary>
	static global::System.Delegate? cb_a_A_Lcom_miralia_sdk_NativeAd_Ljava_lang_String__V;
	static global::System.Delegate GetA_Lcom_miralia_sdk_NativeAd_Ljava_lang_String_Handler ()
	{
		return cb_a_A_Lcom_miralia_sdk_NativeAd_Ljava_lang_String__V ?? (cb_a_A_Lcom_miralia_sdk_NativeAd_Ljava_lang_String__V = new _JniMarshal_PPLL_V (n_A_Lcom_miralia_sdk_NativeAd_Ljava_lang_String_));
	}

	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_A_Lcom_miralia_sdk_NativeAd_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, global::System.IntPtr native_p1)
	{
		// When the runtime cannot enter managed code for this call, the method returns without
		// running the override.
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __runtime))
			return;

		try {
			// Resolves the managed object bound to the Java this. DoNotTransfer is used because
			// the JNI references belong to the calling frame, which releases them.
			global::Com.Miralia.Sdk.AdEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null native_p0 is expected to reach the override as a null ad; the ! only silences
			// the compiler's nullability check.
			global::Com.Miralia.Sdk.NativeAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.NativeAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNativeAdResult (p0, p1);
		} catch (global::System.Exception __e) {
			__runtime.OnUserUnhandledException (ref __envRef, __e);
		} finally {
		// Runs on every path, including after an exception, to close what BeginMarshalMethod
		// opened.
		global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envRef);
		}
	}

	/// <summary>
	/// Takes no arguments, so its callback only resolves the managed object before calling the
	/// override.
	/// </summary>
	[global::Android.Runtime.Register ("onAdClicked", "()V", "GetOnAdClickedHandler")]
	public abstract void OnAdClicked ();

	static global::System.Delegate? cb_onAdClicked_OnAdClicked_V;
	static global::System.Delegate GetOnAdClickedHandler ()
	{
		return cb_onAdClicked_OnAdClicked_V ?? (cb_onAdClicked_OnAdClicked_V = new _JniMarshal_PP_V (n_OnAdClicked));
	}

	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_OnAdClicked (global::System.IntPtr jnienv, global::System.IntPtr native__this)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __runtime))
			return;

		try {
			global::Com.Miralia.Sdk.AdEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdClicked ();
		} catch (global::System.Exception __e) {
			__runtime.OnUserUnhandledException (ref __envRef, __e);
		} finally {
		global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envRef);
		}
	}

	/// <summary>
	/// Same callback pattern as OnAdShowFailed: one Java string converted to a managed string
	/// before the override runs.
	/// </summary>
	[global::Android.Runtime.Register ("onAdLoadFailed", "(Ljava/lang/String;)V", "GetOnAdLoadFailed_Ljava_lang_String_Handler")]
	public abstract void OnAdLoadFailed (string? p0);

	static global::System.Delegate? cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V;
	static global::System.Delegate GetOnAdLoadFailed_Ljava_lang_String_Handler ()
	{
		return cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V ?? (cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnAdLoadFailed_Ljava_lang_String_));
	}

	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_OnAdLoadFailed_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __runtime))
			return;

		try {
			global::Com.Miralia.Sdk.AdEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdLoadFailed (p0);
		} catch (global::System.Exception __e) {
			__runtime.OnUserUnhandledException (ref __envRef, __e);
		} finally {
		global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envRef);
		}
	}

	[global::Android.Runtime.Register ("onAdShowFailed", "(Ljava/lang/String;)V", "GetOnAdShowFailed_Ljava_lang_String_Handler")]
	public abstract void OnAdShowFailed (string? p0);

	static global::System.Delegate? cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V;
	static global::System.Delegate GetOnAdShowFailed_Ljava_lang_String_Handler ()
	{
		return cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V ?? (cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnAdShowFailed_Ljava_lang_String_));
	}

	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_OnAdShowFailed_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __runtime))
			return;

		try {
			global::Com.Miralia.Sdk.AdEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdShowFailed (p0);
		} catch (global::System.Exception __e) {
			__runtime.OnUserUnhandledException (ref __envRef, __e);
		} finally {
		global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envRef);
		}
	}

	/// <summary>
	/// Abstract here, unlike MiraliaNativeCallback, where OnAdShown is virtual with a Java default.
	/// </summary>
	[global::Android.Runtime.Register ("onAdShown", "()V", "GetOnAdShownHandler")]
	public abstract void OnAdShown ();

	/// <summary>
	/// Declared separately from the field of the same name in MiraliaNativeCallback, because each
	/// class registers its own handler.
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
			global::Com.Miralia.Sdk.AdEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdShown ();
		} catch (global::System.Exception __e) {
			__runtime.OnUserUnhandledException (ref __envRef, __e);
		} finally {
		global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envRef);
		}
	}

	/// <summary>
	/// Hides the inherited class_ref so code in this assembly gets the JNI class handle for
	/// com/miralia/sdk/C rather than the base type's.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

#pragma warning restore 1591

	/// <summary>
	/// Binds this managed type to the Java class name. Each lookup above is keyed by member name
	/// and JNI signature, so a mismatch with the Java class fails at lookup time.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/C", typeof (AdEventListener));

	/// <summary>
	/// Handed to the runtime so calls made through this type's members resolve against
	/// com/miralia/sdk/C rather than the base class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// The runtime compares an object's actual type with this one to decide between a virtual Java
	/// call and a non-virtual call aimed at ThresholdClass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Java class used as the target when a call has to be made non-virtually, that is when the
	/// object is a managed subclass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}
}
