/*
 * Lets managed code subclass the Java class com/miralia/sdk/M and receive its five callbacks, and
 * lets C# call Java-created instances of that class. When Java invokes one of the registered
 * methods on an object backed by a managed subclass, the runtime gets a delegate from the matching
 * Get…Handler method. That delegate's n_ function finds the managed peer and calls the abstract
 * override. AdEventCallbackInvoker covers the reverse case: it wraps a Java object that has no
 * managed subclass and forwards each abstract method back to Java through JNI. Both types use the
 * same Java class name, but each has its own _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk
{
	[global::Android.Runtime.Register ("com/miralia/sdk/M", DoNotGenerateAcw=true)]
	public abstract class AdEventCallback : global::Com.Miralia.Sdk.MiraliaCallback {
		/// <summary>
		/// Hides the base class_ref so that code in this type gets the JNI class handle for
		/// com/miralia/sdk/M, which _members resolves.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for, so it can tell calls on this exact type apart from calls on a
		/// subclass.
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
		/// The runtime uses this when it wraps an existing Java object; transfer says whether the
		/// new peer takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected AdEventCallback (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call leaves the handle at zero. If the runtime has already attached one, as
		/// when Java built the object and then activated the managed peer, the Java constructor
		/// must not run a second time.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AdEventCallback ()
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed rather than typeof(AdEventCallback) so that a managed subclass
			// gets the Java type registered for it instead of the abstract class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle must be set between Start and Finish so that FinishCreateInstance runs
			// the Java constructor on this very peer; TransferLocalRef lets the peer take over the
			// local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Bound to the Java method a with signature ()V; the third Register argument names the
		/// static method the runtime calls to get the native callback for it.
		/// </summary>
		[global::Android.Runtime.Register ("a", "()V", "GetAHandler")]
		public abstract void Prepare ();

		[global::Android.Runtime.Register ("onAdClicked", "()V", "GetOnAdClickedHandler")]
		public abstract void OnAdClicked ();

		/// <summary>
		/// p0 is whatever string Java passed, after the n_ handler below has converted it, so
		/// overrides must cope with null.
		/// </summary>
		[global::Android.Runtime.Register ("onAdLoadFailed", "(Ljava/lang/String;)V", "GetOnAdLoadFailed_Ljava_lang_String_Handler")]
		public abstract void OnAdLoadFailed (string? p0);

		[global::Android.Runtime.Register ("onAdShowFailed", "(Ljava/lang/String;)V", "GetOnAdShowFailed_Ljava_lang_String_Handler")]
		public abstract void OnAdShowFailed (string? p0);

		[global::Android.Runtime.Register ("onAdShown", "()V", "GetOnAdShownHandler")]
		public abstract void OnAdShown ();

		/// <summary>
		/// Built on first request and kept in a static field, so the delegate stays reachable for
		/// as long as native code holds a pointer to it.
		/// </summary>
		static Delegate? cb_a_A_V;
#pragma warning disable CA1422, CA1416
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_A (nint jnienv, nint native__this)
		{
			// If the runtime can't enter a managed call for this JNI environment, the callback
			// returns without touching the managed object.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
				return;
			}
			try {
				// DoNotTransfer is used because the reference belongs to the calling Java frame,
				// so looking up the peer must neither take nor release it.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Prepare ();
			} catch (global::System.Exception __e) {
				// Exceptions can't unwind through the JNI frame, so they go to the runtime's
				// unhandled-exception hook instead of escaping to Java.
				__runtime!.OnUserUnhandledException (ref __envp, __e);
			} finally {
				// Runs on both the normal and the exception path, so the environment entered by
				// BeginMarshalMethod is always left.
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore CA1422, CA1416

		static Delegate GetAHandler ()
		{
			if (cb_a_A_V == null)
				cb_a_A_V = new _JniMarshal_PP_V (n_A);
			return cb_a_A_V;
		}

		static Delegate? cb_onAdClicked_OnAdClicked_V;
#pragma warning disable CA1422, CA1416
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnAdClicked (nint jnienv, nint native__this)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
				return;
			}
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAdClicked ();
			} catch (global::System.Exception __e) {
				__runtime!.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore CA1422, CA1416

		/// <summary>
		/// Same lazy pattern as GetAHandler: the first call builds the delegate and later calls
		/// return that same instance.
		/// </summary>
		static Delegate GetOnAdClickedHandler ()
		{
			if (cb_onAdClicked_OnAdClicked_V == null)
				cb_onAdClicked_OnAdClicked_V = new _JniMarshal_PP_V (n_OnAdClicked);
			return cb_onAdClicked_OnAdClicked_V;
		}

		/// <summary>
		/// The PPL delegate type has a third native parameter that carries the Java string
		/// reference.
		/// </summary>
		static Delegate? cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V;
#pragma warning disable CA1422, CA1416
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnAdLoadFailed_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
				return;
			}
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the Java string to a .NET string without releasing the reference, which
				// stays owned by the Java frame.
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnAdLoadFailed (p0);
			} catch (global::System.Exception __e) {
				__runtime!.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore CA1422, CA1416

		static Delegate GetOnAdLoadFailed_Ljava_lang_String_Handler ()
		{
			if (cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V == null)
				cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnAdLoadFailed_Ljava_lang_String_);
			return cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V;
		}

		static Delegate? cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V;
#pragma warning disable CA1422, CA1416
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnAdShowFailed_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
				return;
			}
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Same marshalling as OnAdLoadFailed; only the Java method being dispatched
				// differs.
				__this.OnAdShowFailed (p0);
			} catch (global::System.Exception __e) {
				__runtime!.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore CA1422, CA1416

		static Delegate GetOnAdShowFailed_Ljava_lang_String_Handler ()
		{
			if (cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V == null)
				cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_OnAdShowFailed_Ljava_lang_String_);
			return cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V;
		}

		static Delegate? cb_onAdShown_OnAdShown_V;
#pragma warning disable CA1422, CA1416
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnAdShown (nint jnienv, nint native__this)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
				return;
			}
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdEventCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAdShown ();
			} catch (global::System.Exception __e) {
				__runtime!.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore CA1422, CA1416

		static Delegate GetOnAdShownHandler ()
		{
			if (cb_onAdShown_OnAdShown_V == null)
				cb_onAdShown_OnAdShown_V = new _JniMarshal_PP_V (n_OnAdShown);
			return cb_onAdShown_OnAdShown_V;
		}

		/// <summary>
		/// Maps the JNI name com/miralia/sdk/M to this type and caches the class and method lookups
		/// that every member above goes through.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/M", typeof (AdEventCallback));
	}

	/// <summary>
	/// Internal and concrete, so the runtime can create it through the (IntPtr, JniHandleOwnership)
	/// constructor when it must hand out a Java object as AdEventCallback.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/M", DoNotGenerateAcw=true)]
	internal class AdEventCallbackInvoker : global::Com.Miralia.Sdk.AdEventCallback {
		public AdEventCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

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

		[global::Android.Runtime.Register ("a", "()V", "GetAHandler")]
		public override unsafe void Prepare ()
		{
			// The id pairs the Java name with its JNI signature. InvokeAbstractVoidMethod
			// dispatches virtually, so the Java object's own implementation of a runs.
			const string __id = "a.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("onAdClicked", "()V", "GetOnAdClickedHandler")]
		public override unsafe void OnAdClicked ()
		{
			const string __id = "onAdClicked.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("onAdLoadFailed", "(Ljava/lang/String;)V", "GetOnAdLoadFailed_Ljava_lang_String_Handler")]
		public override unsafe void OnAdLoadFailed (string? p0)
		{
			const string __id = "onAdLoadFailed.(Ljava/lang/String;)V";
			// A new local reference is made for the argument and deleted in finally, even if the
			// Java call throws, so repeated calls don't fill the local reference table.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One stack-allocated slot holds the single string argument, and it lives only for
				// this call.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("onAdShowFailed", "(Ljava/lang/String;)V", "GetOnAdShowFailed_Ljava_lang_String_Handler")]
		public override unsafe void OnAdShowFailed (string? p0)
		{
			const string __id = "onAdShowFailed.(Ljava/lang/String;)V";
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Same pattern as OnAdLoadFailed, with onAdShowFailed as the target.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("onAdShown", "()V", "GetOnAdShownHandler")]
		public override unsafe void OnAdShown ()
		{
			const string __id = "onAdShown.()V";
			// No arguments, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// A separate table keyed to the invoker type; it uses the same Java class name as the
		/// base, so both resolve the same Java methods.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/M", typeof (AdEventCallbackInvoker));
	}
}
