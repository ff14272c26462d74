/*
 * Binds a sealed Java class to a managed peer whose members all call out into Java. Every Register
 * attribute has an empty connector, so none of them routes Java calls back into managed code. The
 * constructor creates the Java object around a callback. The static methods pass a listener, plus
 * an ad or a string where needed, to overloads of two Java static methods told apart only by their
 * JNI signatures. Each call packs its arguments into a stack buffer, and strings become JNI local
 * references that are deleted once the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk {
	[global::Android.Runtime.Register ("com/miralia/sdk/A0", DoNotGenerateAcw=true)]
	public sealed class NativeAdListener : global::Com.Miralia.Sdk.AdEventListener {

		/// <summary>
		/// Java class handle from _members. The new modifier hides the base type's class_ref, so
		/// this class's own reference is returned.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Both threshold members report this Java class and NativeAdListener from _members, not
		/// the base type's values.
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
		/// Wraps a Java object that already exists. Being internal, only code in this assembly can
		/// call it directly.
		/// </summary>
		internal NativeAdListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object through the constructor that takes the callback. The callback's
		/// handle is passed, or a zero reference when callback is null.
		/// </summary>
		[Register (".ctor", "(Lcom/miralia/sdk/MiraliaNativeCallback;)V", "")]
		public unsafe NativeAdListener (Com.Miralia.Sdk.MiraliaNativeCallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound, so none is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                var __rm = _members.InstanceMethods.StartCreateInstance ("(Lcom/miralia/sdk/MiraliaNativeCallback;)V", GetType (), __args);
                // The handle is bound before FinishCreateInstance runs, and TransferLocalRef gives
                // this peer ownership of the local reference.
                SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/miralia/sdk/MiraliaNativeCallback;)V", this, __args);
			} finally {
				// Keeps callback reachable until the Java constructor has used its reference.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Calls the static Java method named a with one listener. The signature string, not the
		/// name, picks which overload runs.
		/// </summary>
		[Register ("a", "(Lcom/miralia/sdk/A0;)V", "")]
		public static unsafe void Initialize (Com.Miralia.Sdk.NativeAdListener? listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("a.(Lcom/miralia/sdk/A0;)V", __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Same method name as Initialize, but the two-argument signature selects the overload
		/// taking a listener and an ad. Either may be null and is then sent as a zero reference.
		/// </summary>
		[Register ("a", "(Lcom/miralia/sdk/A0;Lcom/miralia/sdk/NativeAd;)V", "")]
		public static unsafe void AttachAd (Com.Miralia.Sdk.NativeAdListener? listener, Com.Miralia.Sdk.NativeAd? ad)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue ((ad == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ad).Handle);
				_members.StaticMethods.InvokeVoidMethod ("a.(Lcom/miralia/sdk/A0;Lcom/miralia/sdk/NativeAd;)V", __args);
			} finally {
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (ad);
			}
		}

		[Register ("a", "(Lcom/miralia/sdk/A0;Ljava/lang/String;)V", "")]
		public static unsafe void LoadAdUnit (Com.Miralia.Sdk.NativeAdListener? listener, string? adUnitId)
		{
			// The string becomes a Java local reference here. It is deleted in finally even if the
			// call throws, so repeated calls don't pile up local references.
			IntPtr native_adUnitId = JNIEnv.NewString (adUnitId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (native_adUnitId);
				_members.StaticMethods.InvokeVoidMethod ("a.(Lcom/miralia/sdk/A0;Ljava/lang/String;)V", __args);
			} finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adUnitId);
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// InvokeAbstractVoidMethod dispatches through the Java object, so the Java implementation
		/// handles the call.
		/// </summary>
		[Register ("a", "(Lcom/miralia/sdk/NativeAd;Ljava/lang/String;)V", "")]
		public override unsafe void OnNativeAdResult (Com.Miralia.Sdk.NativeAd? ad, string? adUnitId)
		{
			IntPtr native_adUnitId = JNIEnv.NewString (adUnitId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((ad == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ad).Handle);
				__args [1] = new JniArgumentValue (native_adUnitId);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Lcom/miralia/sdk/NativeAd;Ljava/lang/String;)V", this, __args);
			} finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adUnitId);
				global::System.GC.KeepAlive (ad);
			}
		}

		/// <summary>
		/// Calls static method b with only the listener. ReleaseAdUnit uses the same name with an
		/// extra string argument, and the signature picks between them.
		/// </summary>
		[Register ("b", "(Lcom/miralia/sdk/A0;)V", "")]
		public static unsafe void Release (Com.Miralia.Sdk.NativeAdListener? listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("b.(Lcom/miralia/sdk/A0;)V", __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		[Register ("b", "(Lcom/miralia/sdk/A0;Ljava/lang/String;)V", "")]
		public static unsafe void ReleaseAdUnit (Com.Miralia.Sdk.NativeAdListener? listener, string? adUnitId)
		{
			IntPtr native_adUnitId = JNIEnv.NewString (adUnitId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (native_adUnitId);
				_members.StaticMethods.InvokeVoidMethod ("b.(Lcom/miralia/sdk/A0;Ljava/lang/String;)V", __args);
			} finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adUnitId);
                global::System.GC.KeepAlive (listener);
            }
		}

		/// <summary>
		/// Takes no arguments, so null is passed instead of an argument buffer.
		/// </summary>
		[Register ("onAdClicked", "()V", "")]
		public override unsafe void OnAdClicked ()
		{
			const string __id = "onAdClicked.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("onAdLoadFailed", "(Ljava/lang/String;)V", "")]
		public override unsafe void OnAdLoadFailed (string? reason)
		{
			const string __id = "onAdLoadFailed.(Ljava/lang/String;)V";
			// reason becomes a Java string local reference, freed after the call returns or
			// throws.
			IntPtr native_reason = JNIEnv.NewString (reason);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_reason);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
			}
		}

		/// <summary>
		/// Same marshalling as OnAdLoadFailed, aimed at the Java method onAdShowFailed.
		/// </summary>
		[Register ("onAdShowFailed", "(Ljava/lang/String;)V", "")]
		public override unsafe void OnAdShowFailed (string? reason)
		{
			const string __id = "onAdShowFailed.(Ljava/lang/String;)V";
			IntPtr native_reason = JNIEnv.NewString (reason);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_reason);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
            }
		}

		[Register ("onAdShown", "()V", "")]
		public override unsafe void OnAdShown ()
		{
			const string __id = "onAdShown.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class to this type. Every member above resolves its Java method through
		/// this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/A0", typeof (NativeAdListener));
	}
}
