/*
 * Connects managed code and the Java interface com/miralia/sdk/plugins/unity/NativeCallback over
 * JNI for four events: ad clicked, loaded, shown and error. Each public method invokes the named
 * Java method on the wrapped object. Each static n_ method is entered from Java, finds the managed
 * INativeCallback implementation behind the Java `this` and calls it. Each Get…Handler creates its
 * delegate on first use and caches it. All lookups go through the static peer-members field near
 * the end, and three of the four events carry no arguments, so only onError has references to
 * create and free.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Plugins.Unity {
	/// <summary>
	/// DoNotGenerateAcw means this class only wraps existing Java objects of the NativeCallback
	/// interface.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/miralia/sdk/plugins/unity/NativeCallback", DoNotGenerateAcw=true)]
	internal class INativeCallbackInvoker : global::Java.Lang.Object, global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback {
		/// <summary>
		/// JNI class handle of NativeCallback, taken from the shared peer members.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_com_miralia_sdk_plugins_unity_NativeCallback.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_miralia_sdk_plugins_unity_NativeCallback; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both read the same peer members, so the Java class
			// and the managed type always agree.
			get { return _members_com_miralia_sdk_plugins_unity_NativeCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_miralia_sdk_plugins_unity_NativeCallback.ManagedPeerType; }
		}

		/// <summary>
		/// Passes the handle and its ownership mode straight to the base wrapper.
		/// </summary>
		public INativeCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		/// <summary>
		/// Cached delegate that stays null until GetOnAdClickedHandler first runs.
		/// </summary>
		static Delegate? cb_onAdClicked_OnAdClicked_V;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type must match n_OnAdClicked, which takes only the JNI environment and the
		/// `this` pointer.
		/// </summary>
		static Delegate GetOnAdClickedHandler ()
		{
			if (cb_onAdClicked_OnAdClicked_V == null)
				cb_onAdClicked_OnAdClicked_V = new _JniMarshal_PP_V (n_OnAdClicked);
			return cb_onAdClicked_OnAdClicked_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnAdClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			// On a failed entry nothing runs, and EndMarshalMethod is skipped because the try
			// block is not reached.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				// DoNotTransfer leaves the Java caller owning the `this` reference.
				global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.OnAdClicked ();
			} catch (global::System.Exception __e) {
				// Exceptions go to the runtime so they do not cross back into Java.
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe void OnAdClicked ()
		{
			// There are no arguments, so the argument pointer is null. ()V is a method with no
			// parameters and a void result.
			_members_com_miralia_sdk_plugins_unity_NativeCallback.InstanceMethods.InvokeAbstractVoidMethod ("onAdClicked.()V", this, null);
		}

		static Delegate? cb_onAdLoaded_OnAdLoaded_V;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the loaded callback delegate, built once and then reused.
		/// </summary>
		static Delegate GetOnAdLoadedHandler ()
		{
			if (cb_onAdLoaded_OnAdLoaded_V == null)
				cb_onAdLoaded_OnAdLoaded_V = new _JniMarshal_PP_V (n_OnAdLoaded);
			return cb_onAdLoaded_OnAdLoaded_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnAdLoaded (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Delivers the loaded event to the managed implementation.
				__this.OnAdLoaded ();
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe void OnAdLoaded ()
		{
			// Calls onAdLoaded in Java, with no arguments and nothing to free.
			_members_com_miralia_sdk_plugins_unity_NativeCallback.InstanceMethods.InvokeAbstractVoidMethod ("onAdLoaded.()V", this, null);
		}

		static Delegate? cb_onAdShown_OnAdShown_V;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the shown callback delegate.
		/// </summary>
		static Delegate GetOnAdShownHandler ()
		{
			if (cb_onAdShown_OnAdShown_V == null)
				cb_onAdShown_OnAdShown_V = new _JniMarshal_PP_V (n_OnAdShown);
			return cb_onAdShown_OnAdShown_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnAdShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.OnAdShown ();
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe void OnAdShown ()
		{
			// Calls onAdShown in Java, with no arguments.
			_members_com_miralia_sdk_plugins_unity_NativeCallback.InstanceMethods.InvokeAbstractVoidMethod ("onAdShown.()V", this, null);
		}

		static Delegate? cb_onError_OnError_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// The delegate here wraps a three-pointer callback because onError carries one String.
		/// </summary>
		static Delegate GetOnError_Ljava_lang_String_Handler ()
		{
			if (cb_onError_OnError_Ljava_lang_String__V == null)
				cb_onError_OnError_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnError_Ljava_lang_String_);
			return cb_onError_OnError_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The `!` on the call below adds no null check; the converted string is passed on
				// as it is.
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// The string becomes a local reference for the call and is freed in finally, even if the
		/// Java method throws.
		/// </summary>
		public unsafe void OnError (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_NativeCallback.InstanceMethods.InvokeAbstractVoidMethod ("onError.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The one peer-members instance for NativeCallback that every method lookup in this class
		/// uses.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members_com_miralia_sdk_plugins_unity_NativeCallback = new XAPeerMembers ("com/miralia/sdk/plugins/unity/NativeCallback", typeof (INativeCallbackInvoker));
#pragma warning restore 0169
		/// <summary>
		/// The explicit IJavaPeerable members forward to the Java.Lang.Object base, so
		/// INativeCallback exposes the base object's identity hash, peer reference and
		/// unregistration.
		/// </summary>
		int global::Java.Interop.IJavaPeerable.JniIdentityHashCode {
			get { return base.JniIdentityHashCode; }
		}
		global::Java.Interop.JniObjectReference global::Java.Interop.IJavaPeerable.PeerReference {
			get { return base.PeerReference; }
		}
		void global::Java.Interop.IJavaPeerable.UnregisterFromRuntime ()
		{
			base.UnregisterFromRuntime ();
		}
	}
}
