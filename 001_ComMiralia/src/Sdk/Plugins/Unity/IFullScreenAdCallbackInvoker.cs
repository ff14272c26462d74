/*
 * Connects managed code and the Java interface com/miralia/sdk/plugins/unity/FullScreenAdCallback
 * over JNI, in both directions, for interstitial and rewarded ad events: loaded, shown, clicked,
 * closed and error. To call Java, each public method turns its arguments into JNI values, invokes
 * the Java interface method by its exact name and signature on the wrapped Java object, and then
 * frees the temporary references. To receive calls from Java, each static n_ method is entered
 * from Java, finds the managed IFullScreenAdCallback object behind the Java `this`, converts the
 * arguments and calls the matching interface method. Each Get…Handler method creates the delegate
 * for one n_ method on first use and caches it. Every path shares the single static peer-members
 * field declared near the end, which fixes the Java class name used for each method lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Plugins.Unity {
	/// <summary>
	/// Binds this class to the Java interface name. DoNotGenerateAcw means no Java-side class is
	/// produced for it, so it can only wrap Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/miralia/sdk/plugins/unity/FullScreenAdCallback", DoNotGenerateAcw=true)]
	internal class IFullScreenAdCallbackInvoker : global::Java.Lang.Object, global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback {
		/// <summary>
		/// Raw JNI class handle of the Java interface, read from the shared peer members. It is the
		/// same handle that ThresholdClass returns below.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the one static peer-members instance, so every lookup made through the base
			// class resolves against the FullScreenAdCallback class.
			get { return _members_com_miralia_sdk_plugins_unity_FullScreenAdCallback; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			// which managed type this wrapper stands for. Both read the same peer members, so the
			// two cannot disagree.
			get { return _members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value says whether this wrapper takes
		/// over the handle or leaves it with the caller, and it is passed to the base unchanged.
		/// </summary>
		public IFullScreenAdCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		/// <summary>
		/// Cached delegate for n_OnError_Ljava_lang_String_Ljava_lang_String_. It stays null until
		/// the handler getter first runs; after that the static field keeps the one delegate
		/// reachable for as long as the class is loaded.
		/// </summary>
		static Delegate? cb_onError_OnError_Ljava_lang_String_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call and returns the same instance on every later call.
		/// The delegate type must match n_OnError's parameter list, which is four IntPtr values
		/// with a void result.
		/// </summary>
		static Delegate GetOnError_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onError_OnError_Ljava_lang_String_Ljava_lang_String__V == null)
				cb_onError_OnError_Ljava_lang_String_Ljava_lang_String__V = new _JniMarshal_PPLL_V (n_OnError_Ljava_lang_String_Ljava_lang_String_);
			return cb_onError_OnError_Ljava_lang_String_Ljava_lang_String__V;
		}

		/// <summary>
		/// Entered from Java when onError is called. The attribute stops the debugger from breaking
		/// on exceptions that the catch below handles.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnError_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			// If the runtime cannot enter the marshal context, the method returns at once without
			// touching any argument. EndMarshalMethod is skipped as well, because the try block is
			// never reached.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				// Looks up the managed object for the Java `this`. DoNotTransfer leaves every JNI
				// reference owned by the Java caller, so nothing in this method deletes them.
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Both Java strings are copied into managed strings. The `!` on the call below
				// only silences nullable warnings and adds no check, so whatever GetString yields
				// reaches OnError unchanged.
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0!, p1!);
			} catch (global::System.Exception __e) {
				// A managed exception is handed to the runtime here instead of unwinding across
				// the JNI boundary into Java frames.
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				// Leaves the marshal context whether the call succeeded or threw. This pairs with
				// the successful BeginMarshalMethod above.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// Calls Java from managed code. Each string becomes a new JNI local reference, the
		/// references go into a two-slot argument array in the order of the Java signature, and the
		/// Java method is invoked on the wrapped object.
		/// </summary>
		public unsafe void OnError (string? p0, string? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// The argument array lives on the stack. Its length and slot order must match the
				// parameter list in the signature string, which here is two strings.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The key is the Java method name, a dot, then its JNI signature.
				// (Ljava/lang/String;Ljava/lang/String;)V means two String parameters and a void
				// result, and it must match the Java interface declaration exactly or the method
				// lookup fails.
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onError.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The local references are freed in finally, so they are released even when the
				// Java method throws. Without this, each call would leave one local reference per
				// string argument behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for the interstitial-clicked callback, created lazily the same way as
		/// the onError one.
		/// </summary>
		static Delegate? cb_onInterstitialAdClicked_OnInterstitialAdClicked_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// The delegate here wraps a three-pointer callback: the environment, `this`, and one
		/// String reference.
		/// </summary>
		static Delegate GetOnInterstitialAdClicked_Ljava_lang_String_Handler ()
		{
			if (cb_onInterstitialAdClicked_OnInterstitialAdClicked_Ljava_lang_String__V == null)
				cb_onInterstitialAdClicked_OnInterstitialAdClicked_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnInterstitialAdClicked_Ljava_lang_String_);
			return cb_onInterstitialAdClicked_OnInterstitialAdClicked_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnInterstitialAdClicked_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			// If entry fails, the method returns without running the callback.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				// Resolves the managed implementation for the Java `this` without taking ownership
				// of the reference.
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// The `!` adds no check; a null string from GetString is passed through as it is.
				__this.OnInterstitialAdClicked (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// Same pattern as OnError but with a single argument slot. The signature
		/// (Ljava/lang/String;)V is one String and a void result.
		/// </summary>
		public unsafe void OnInterstitialAdClicked (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onInterstitialAdClicked.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the one local reference even if the Java call threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_onInterstitialAdClosed_OnInterstitialAdClosed_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the interstitial-closed callback delegate. It keeps one instance per process
		/// in the static field.
		/// </summary>
		static Delegate GetOnInterstitialAdClosed_Ljava_lang_String_Handler ()
		{
			if (cb_onInterstitialAdClosed_OnInterstitialAdClosed_Ljava_lang_String__V == null)
				cb_onInterstitialAdClosed_OnInterstitialAdClosed_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnInterstitialAdClosed_Ljava_lang_String_);
			return cb_onInterstitialAdClosed_OnInterstitialAdClosed_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnInterstitialAdClosed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			// The same guarded enter, try and finally-exit sequence used by every n_ method in
			// this class.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Forwards the closed event to the managed implementation with the converted
				// string.
				__this.OnInterstitialAdClosed (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// Converts the string to a local reference, invokes onInterstitialAdClosed on the Java
		/// object, and then releases the reference.
		/// </summary>
		public unsafe void OnInterstitialAdClosed (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onInterstitialAdClosed.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_onInterstitialAdLoaded_OnInterstitialAdLoaded_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the interstitial-loaded callback delegate, built on first request.
		/// </summary>
		static Delegate GetOnInterstitialAdLoaded_Ljava_lang_String_Handler ()
		{
			if (cb_onInterstitialAdLoaded_OnInterstitialAdLoaded_Ljava_lang_String__V == null)
				cb_onInterstitialAdLoaded_OnInterstitialAdLoaded_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnInterstitialAdLoaded_Ljava_lang_String_);
			return cb_onInterstitialAdLoaded_OnInterstitialAdLoaded_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnInterstitialAdLoaded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Delivers the loaded event to the managed implementation. Any exception it throws
				// is routed to OnUserUnhandledException.
				__this.OnInterstitialAdLoaded (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// Same one-String call shape as the other interstitial methods; only the Java method name
		/// differs.
		/// </summary>
		public unsafe void OnInterstitialAdLoaded (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onInterstitialAdLoaded.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_onInterstitialAdShown_OnInterstitialAdShown_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the interstitial-shown callback delegate.
		/// </summary>
		static Delegate GetOnInterstitialAdShown_Ljava_lang_String_Handler ()
		{
			if (cb_onInterstitialAdShown_OnInterstitialAdShown_Ljava_lang_String__V == null)
				cb_onInterstitialAdShown_OnInterstitialAdShown_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnInterstitialAdShown_Ljava_lang_String_);
			return cb_onInterstitialAdShown_OnInterstitialAdShown_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnInterstitialAdShown_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Passes the shown event to the managed side.
				__this.OnInterstitialAdShown (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// Calls onInterstitialAdShown on the wrapped Java object with one String argument.
		/// </summary>
		public unsafe void OnInterstitialAdShown (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onInterstitialAdShown.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_onRewardedAdClicked_OnRewardedAdClicked_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the rewarded-clicked callback delegate, which has the same shape as the
		/// interstitial ones.
		/// </summary>
		static Delegate GetOnRewardedAdClicked_Ljava_lang_String_Handler ()
		{
			if (cb_onRewardedAdClicked_OnRewardedAdClicked_Ljava_lang_String__V == null)
				cb_onRewardedAdClicked_OnRewardedAdClicked_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnRewardedAdClicked_Ljava_lang_String_);
			return cb_onRewardedAdClicked_OnRewardedAdClicked_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnRewardedAdClicked_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Forwards the rewarded click to the managed implementation.
				__this.OnRewardedAdClicked (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// Calls onRewardedAdClicked in Java, releasing the string reference in finally.
		/// </summary>
		public unsafe void OnRewardedAdClicked (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onRewardedAdClicked.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Rewarded close is the only callback in this class with a boolean argument, so its
		/// delegate and its n_ method take an sbyte after the string reference.
		/// </summary>
		static Delegate? cb_onRewardedAdClosed_OnRewardedAdClosed_Ljava_lang_String_Z_V;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type must match n_OnRewardedAdClosed, which takes three IntPtr values
		/// followed by an sbyte.
		/// </summary>
		static Delegate GetOnRewardedAdClosed_Ljava_lang_String_ZHandler ()
		{
			if (cb_onRewardedAdClosed_OnRewardedAdClosed_Ljava_lang_String_Z_V == null)
				cb_onRewardedAdClosed_OnRewardedAdClosed_Ljava_lang_String_Z_V = new _JniMarshal_PPLB_V (n_OnRewardedAdClosed_Ljava_lang_String_Z);
			return cb_onRewardedAdClosed_OnRewardedAdClosed_Ljava_lang_String_Z_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnRewardedAdClosed_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte native_p1)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// JNI passes the boolean as a byte, and any nonzero value means true. For example,
				// 1 gives true and 0 gives false.
				bool p1 = native_p1 != 0;
				__this.OnRewardedAdClosed (p0!, p1);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// The bool goes into its own argument slot after the string reference.
		/// </summary>
		public unsafe void OnRewardedAdClosed (string? p0, bool p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The bool is stored by value, so it needs no local reference; only native_p0 is
				// deleted in finally.
				__args [1] = new JniArgumentValue (p1);
				// Z in (Ljava/lang/String;Z)V is the JNI code for boolean, matching slot 1.
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onRewardedAdClosed.(Ljava/lang/String;Z)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_onRewardedAdLoaded_OnRewardedAdLoaded_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the rewarded-loaded callback delegate.
		/// </summary>
		static Delegate GetOnRewardedAdLoaded_Ljava_lang_String_Handler ()
		{
			if (cb_onRewardedAdLoaded_OnRewardedAdLoaded_Ljava_lang_String__V == null)
				cb_onRewardedAdLoaded_OnRewardedAdLoaded_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnRewardedAdLoaded_Ljava_lang_String_);
			return cb_onRewardedAdLoaded_OnRewardedAdLoaded_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnRewardedAdLoaded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Delivers the rewarded-loaded event to the managed implementation.
				__this.OnRewardedAdLoaded (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// Calls onRewardedAdLoaded in Java with one String argument.
		/// </summary>
		public unsafe void OnRewardedAdLoaded (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onRewardedAdLoaded.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_onRewardedAdShown_OnRewardedAdShown_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the rewarded-shown callback delegate.
		/// </summary>
		static Delegate GetOnRewardedAdShown_Ljava_lang_String_Handler ()
		{
			if (cb_onRewardedAdShown_OnRewardedAdShown_Ljava_lang_String__V == null)
				cb_onRewardedAdShown_OnRewardedAdShown_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnRewardedAdShown_Ljava_lang_String_);
			return cb_onRewardedAdShown_OnRewardedAdShown_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnRewardedAdShown_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime __r;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Delivers the rewarded-shown event to the managed implementation.
				__this.OnRewardedAdShown (p0!);
			} catch (global::System.Exception __e) {
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		/// <summary>
		/// Calls onRewardedAdShown in Java. The string reference is freed whether the call returns
		/// or throws.
		/// </summary>
		public unsafe void OnRewardedAdShown (string? p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_com_miralia_sdk_plugins_unity_FullScreenAdCallback.InstanceMethods.InvokeAbstractVoidMethod ("onRewardedAdShown.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The single peer-members instance shared by every lookup above, naming the Java interface
		/// and this wrapper type. Because it is static readonly, it is created once with the class.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members_com_miralia_sdk_plugins_unity_FullScreenAdCallback = new XAPeerMembers ("com/miralia/sdk/plugins/unity/FullScreenAdCallback", typeof (IFullScreenAdCallbackInvoker));
#pragma warning restore 0169
		/// <summary>
		/// The explicit IJavaPeerable members forward to the Java.Lang.Object base. Code that
		/// reaches them through IFullScreenAdCallback therefore sees the same identity hash and
		/// peer reference as the base object.
		/// </summary>
		int global::Java.Interop.IJavaPeerable.JniIdentityHashCode {
			get { return base.JniIdentityHashCode; }
		}
		global::Java.Interop.JniObjectReference global::Java.Interop.IJavaPeerable.PeerReference {
			get { return base.PeerReference; }
		}
		/// <summary>
		/// Unregistering through the interface runs the base implementation; this class holds no
		/// separate peer state of its own.
		/// </summary>
		void global::Java.Interop.IJavaPeerable.UnregisterFromRuntime ()
		{
			base.UnregisterFromRuntime ();
		}
	}
}
