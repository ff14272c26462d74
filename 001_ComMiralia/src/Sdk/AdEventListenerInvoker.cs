/*
 * Supplies a concrete AdEventListener for Java objects of com/miralia/sdk/C that have no managed
 * peer, so such objects can be wrapped and called from managed code. Each override forwards to the
 * Java method through InvokeAbstractVoidMethod, which dispatches on the Java object. String
 * arguments become JNI local references that are freed once the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/C", DoNotGenerateAcw=true)]
internal partial class AdEventListenerInvoker : AdEventListener
{
#pragma warning disable 1591

	/// <summary>
	/// The only constructor here: instances exist only around references handed in from Java, never
	/// by creating a new Java object.
	/// </summary>
	public AdEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

#pragma warning disable 1591

	/// <summary>
	/// Bound to the invoker type so the object's runtime type matches its member table, which makes
	/// calls through inherited members dispatch virtually on the Java side.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/C", typeof (AdEventListenerInvoker));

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

	[global::Android.Runtime.Register ("a", "(Lcom/miralia/sdk/NativeAd;Ljava/lang/String;)V", "GetA_Lcom_miralia_sdk_NativeAd_Ljava_lang_String_Handler")]
	public override unsafe void OnNativeAdResult (global::Com.Miralia.Sdk.NativeAd? p0, string? p1)
	{
		// Created before the try so the finally below releases exactly the reference made here.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null ad is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (native_p1);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Lcom/miralia/sdk/NativeAd;Ljava/lang/String;)V", this, __args);
		} finally {
			// Freed even when the Java call throws, so repeated calls do not fill the JNI
			// local-reference table.
			JNIEnv.DeleteLocalRef (native_p1);
			// Keeps the wrapper of p0 reachable until the Java call has returned, so its handle
			// cannot be released mid-call.
			global::System.GC.KeepAlive (p0);
		}
	}

	[global::Android.Runtime.Register ("onAdClicked", "()V", "GetOnAdClickedHandler")]
	public override unsafe void OnAdClicked ()
	{
		// No arguments, so nothing is marshalled or freed.
		_members.InstanceMethods.InvokeAbstractVoidMethod ("onAdClicked.()V", this, null);
	}

	[global::Android.Runtime.Register ("onAdLoadFailed", "(Ljava/lang/String;)V", "GetOnAdLoadFailed_Ljava_lang_String_Handler")]
	public override unsafe void OnAdLoadFailed (string? p0)
	{
		// Same pattern as OnNativeAdResult: the local string reference is released in the finally.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onAdLoadFailed.(Ljava/lang/String;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	[global::Android.Runtime.Register ("onAdShowFailed", "(Ljava/lang/String;)V", "GetOnAdShowFailed_Ljava_lang_String_Handler")]
	public override unsafe void OnAdShowFailed (string? p0)
	{
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onAdShowFailed.(Ljava/lang/String;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	[global::Android.Runtime.Register ("onAdShown", "()V", "GetOnAdShownHandler")]
	public override unsafe void OnAdShown ()
	{
		_members.InstanceMethods.InvokeAbstractVoidMethod ("onAdShown.()V", this, null);
	}

#pragma warning restore 1591
}
