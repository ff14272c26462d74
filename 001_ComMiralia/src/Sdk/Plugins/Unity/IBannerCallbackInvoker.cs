/*
 * Wraps a Java object that implements com/miralia/sdk/plugins/unity/BannerCallback so managed code
 * can raise its three events on the Java side: clicked, loaded, and error with a message. For
 * calls in the other direction it supplies one marshal method per event, each reached through a
 * lazily cached delegate; the marshal method finds the managed IBannerCallback behind the Java
 * reference and calls the matching method. Every marshal method brackets its work with
 * BeginMarshalMethod and EndMarshalMethod and passes exceptions to the runtime. Only onError
 * carries data, a string converted in each direction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Plugins.Unity {
	/// <summary>
	/// Lets managed code hold and call a Java object that implements BannerCallback.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/miralia/sdk/plugins/unity/BannerCallback", DoNotGenerateAcw=true)]
	internal class IBannerCallbackInvoker : global::Java.Lang.Object, global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback {
		/// <summary>
		/// A private counterpart to the class_ref on the other bindings, returning the same class
		/// handle as the ThresholdClass override.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_com_miralia_sdk_plugins_unity_BannerCallback.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_miralia_sdk_plugins_unity_BannerCallback; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_miralia_sdk_plugins_unity_BannerCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_miralia_sdk_plugins_unity_BannerCallback.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts or borrows the given Java reference, as transfer specifies.
		/// </summary>
		public IBannerCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		static Delegate? cb_onAdClicked_OnAdClicked_V;
#pragma warning disable 0169
		/// <summary>
		/// The first request builds the delegate over n_OnAdClicked; later requests get the cached
		/// one.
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
			// When setup fails, the callback is skipped entirely.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.OnAdClicked ();
			} catch (global::System.Exception __e) {
				// Exceptions stay on the managed side and go to the runtime instead of crossing
				// into Java.
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe void OnAdClicked ()
		{
			// The method takes no arguments, so the argument pointer is null.
			_members_com_miralia_sdk_plugins_unity_BannerCallback.InstanceMethods.InvokeAbstractVoidMethod ("onAdClicked.()V", this, null);
		}

		static Delegate? cb_onAdLoaded_OnAdLoaded_V;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy caching as above, over n_OnAdLoaded.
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
				global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.OnAdLoaded ();
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe void OnAdLoaded ()
		{
			_members_com_miralia_sdk_plugins_unity_BannerCallback.InstanceMethods.InvokeAbstractVoidMethod ("onAdLoaded.()V", this, null);
		}

		static Delegate? cb_onError_OnError_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Caches the marshal delegate for onError, whose signature carries one object reference
		/// besides the environment and instance pointers.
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
				global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a managed string; DoNotTransfer leaves the local
				// reference that Java passed in with Java.
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// The ! only silences the nullable warning and adds no check, so whatever
				// GetString returned is passed to OnError.
				__this.OnError (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe void OnError (string? p0)
		{
			// Creates a new local Java string for this call, and it must be released here because
			// nothing else owns it.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_BannerCallback.InstanceMethods.InvokeAbstractVoidMethod ("onError.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if the Java call throws, so the local reference is never left behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Initialized when the class is first used; every call above looks up its JNI method
		/// through it by name and signature.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members_com_miralia_sdk_plugins_unity_BannerCallback = new XAPeerMembers ("com/miralia/sdk/plugins/unity/BannerCallback", typeof (IBannerCallbackInvoker));
#pragma warning restore 0169
	}
}
