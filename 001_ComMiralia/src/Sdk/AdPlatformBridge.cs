/*
 * Wraps the Java class com/miralia/sdk/G0 so managed code can use it, and lets Java call back into
 * managed overrides. For calls out to Java, each public member packs its arguments into JNI
 * values. It then calls the Java method named in its Register attribute through the shared
 * _members table and wraps the returned reference as a managed peer. For calls in from Java, each
 * member whose Register attribute names a handler has a Get*Handler method that builds and caches
 * a delegate to an n_* method. Java calls that delegate, which finds the managed peer for the Java
 * object and runs the managed member, including any subclass override. SetActive, GetState and
 * Reset have no body here and must be supplied by a subclass such as AdPlatformBridgeInvoker.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Miralia.Sdk {
	/// <summary>
	/// The Java class this binds is registered as com/miralia/sdk/G0; DoNotGenerateAcw means no Java
	/// callable wrapper is emitted, so the Java type must already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/G0", DoNotGenerateAcw=true)]
	public abstract class AdPlatformBridge : global::Java.Lang.Object {
		/// <summary>
		/// The third Register argument names the handler getter that supplies the delegate Java
		/// calls, which is what lets a managed subclass implement SetActive; members registered
		/// with an empty third argument have no such path back from Java.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Z)V", "GetA_ZHandler")]
		public abstract void SetActive (bool p0);

		/// <summary>
		/// On the Java side this returns com/miralia/sdk/Y0, which is surfaced here as
		/// AdLoaderBase; n_C hands whatever the override returns back to Java.
		/// </summary>
		[global::Android.Runtime.Register ("c", "()Lcom/miralia/sdk/Y0;", "GetCHandler")]
		public abstract global::Com.Miralia.Sdk.AdLoaderBase? GetState ();

		/// <summary>
		/// Java reaches the override of this member through GetJHandler and n_J whenever it calls j
		/// on an object whose managed peer is a subclass.
		/// </summary>
		[global::Android.Runtime.Register ("j", "()V", "GetJHandler")]
		public abstract void Reset ();

		/// <summary>
		/// The JNI class handle for com/miralia/sdk/G0, taken from the shared peer members so it is
		/// resolved once per type.
		/// </summary>
		internal static IntPtr class_ref {
			// Returns the same handle as ThresholdClass further down, both read from the static
			// _members table rather than from any instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The Java constructor takes two java.lang.String values; a null C# string is passed
		/// through NewString as it is.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AdPlatformBridge (string? p0, string? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this peer by the time
			// the base constructor returns, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a JNI local reference that this method owns; the finally block
			// deletes both whether construction succeeds or throws.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Two stack slots, filled in the same order as the two String parameters in the
				// signature; swapping them would swap the arguments Java sees.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// Passing the runtime type rather than typeof (AdPlatformBridge) lets a managed
				// subclass be created from the Java class registered for that subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				// The handle must be set between the two calls because FinishCreateInstance works
				// on this; TransferLocalRef hands the new local reference over to the peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleted only after the Java constructor has returned, since it received these
				// references as arguments.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// One cached delegate per Java-callable method, each created on first request by the
		/// matching Get*Handler. The static field keeps it referenced, so repeated requests return
		/// the same instance.
		/// </summary>
		static Delegate? cb_a_A_Lcom_miralia_sdk_W0_;
		static Delegate? cb_a_A_Z_V;
		static Delegate? cb_a_A_Lcom_miralia_sdk_BannerSize_Lkotlin_jvm_functions_Function1__Lcom_miralia_sdk_V0_;
		static Delegate? cb_a_A_Lkotlin_jvm_functions_Function1__Lcom_miralia_sdk_X0_;
		static Delegate? cb_b_B_Lcom_miralia_sdk_U0_;
		static Delegate? cb_c_C_Lcom_miralia_sdk_Y0_;
		/// <summary>
		/// cb_c_C_Ljava_lang_String__Z and cb_f_F_Ljava_lang_String__Z hold delegates of the same
		/// shape (object plus string in, byte out) for two different Java methods.
		/// </summary>
		static Delegate? cb_c_C_Ljava_lang_String__Z;
		static Delegate? cb_d_D_Ljava_lang_String__V;
		static Delegate? cb_f_F_Ljava_lang_String__Z;
		static Delegate? cb_j_J_V;
		static Delegate? cb_k_K_Z;
		static Delegate? cb_m_M_Lcom_miralia_sdk_U_;
#pragma warning disable 0169
		/// <summary>
		/// Named by LoadContent's Register attribute; the null check makes the delegate lazy, so
		/// later calls skip construction and return the cached one.
		/// </summary>
		static Delegate? GetAHandler ()
		{
			if (cb_a_A_Lcom_miralia_sdk_W0_ is null)
				cb_a_A_Lcom_miralia_sdk_W0_ = new _JniMarshal_PP_L (n_A);
			return cb_a_A_Lcom_miralia_sdk_W0_;
		}

		/// <summary>
		/// This attribute keeps an attached debugger from breaking on exceptions caught in this
		/// method; they are passed to OnUserUnhandledException instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			// If BeginMarshalMethod reports that the call cannot be taken, a null reference goes
			// back to Java without running any managed code.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// DoNotTransfer borrows native__this, which the caller still owns. The LoadContent
				// result, possibly from a subclass override, is turned into a new local reference
				// for Java. The ! only silences the nullable warning and checks nothing at run
				// time.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LoadContent ());
			} catch (global::System.Exception __e) {
				// The exception must not unwind into Java frames, so it is handed to the runtime
				// through the transition and Java receives null.
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				// Runs on every path after a successful BeginMarshalMethod, whether LoadContent
				// returned or threw.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("a", "()Lcom/miralia/sdk/W0;", "GetAHandler")]
		public virtual unsafe global::Com.Miralia.Sdk.AdPresenterBase? LoadContent ()
		{
			const string __id = "a.()Lcom/miralia/sdk/W0;";
			// The null argument pointer matches the empty parameter list; a virtual call lets an
			// override of a in a Java subclass answer.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef makes the wrapper take over and release the returned local
			// reference; a Java null comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPresenterBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for the abstract SetActive, so Java calls to a(Z) reach the
		/// subclass implementation through n_A_Z.
		/// </summary>
		static Delegate GetA_ZHandler ()
		{
			if (cb_a_A_Z_V is null)
				cb_a_A_Z_V = new _JniMarshal_PPB_V (n_A_Z);
			return cb_a_A_Z_V;
		}

		/// <summary>
		/// Same lazy caching as GetAHandler, for LoadBanner's two-argument signature.
		/// </summary>
		static Delegate GetA_Lcom_miralia_sdk_BannerSize_Lkotlin_jvm_functions_Function1_Handler ()
		{
			if (cb_a_A_Lcom_miralia_sdk_BannerSize_Lkotlin_jvm_functions_Function1__Lcom_miralia_sdk_V0_ is null)
				cb_a_A_Lcom_miralia_sdk_BannerSize_Lkotlin_jvm_functions_Function1__Lcom_miralia_sdk_V0_ = new _JniMarshal_PPLL_L (n_A_Lcom_miralia_sdk_BannerSize_Lkotlin_jvm_functions_Function1_);
			return cb_a_A_Lcom_miralia_sdk_BannerSize_Lkotlin_jvm_functions_Function1__Lcom_miralia_sdk_V0_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_A_Lcom_miralia_sdk_BannerSize_Lkotlin_jvm_functions_Function1_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				global::Com.Miralia.Sdk.AdPlatformBridge __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The ! asserts a non-null BannerSize without checking, so a Java null still
				// reaches LoadBanner as null.
				global::Com.Miralia.Sdk.BannerSize p0 = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.BannerSize> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Kotlin.Jvm.Functions.IFunction1? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction1> (native_p1, JniHandleOwnership.DoNotTransfer);
				// Whatever LoadBanner returns, null included, becomes the JNI return value.
				return JNIEnv.ToLocalJniHandle (__this.LoadBanner (p0, p1));
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		[global::Android.Runtime.Register ("a", "(Lcom/miralia/sdk/BannerSize;Lkotlin/jvm/functions/Function1;)Lcom/miralia/sdk/V0;", "GetA_Lcom_miralia_sdk_BannerSize_Lkotlin_jvm_functions_Function1_Handler")]
		public virtual unsafe global::Com.Miralia.Sdk.AdRequestBase? LoadBanner (global::Com.Miralia.Sdk.BannerSize? p0, global::Kotlin.Jvm.Functions.IFunction1? p1)
		{
			const string __id = "a.(Lcom/miralia/sdk/BannerSize;Lkotlin/jvm/functions/Function1;)Lcom/miralia/sdk/V0;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null managed argument becomes JNI null; otherwise the peer's existing handle
				// is passed and no new reference is made.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// IFunction1 is an interface, so Handle is reached through a cast to
				// Java.Lang.Object; an implementation that is not a Java.Lang.Object makes the
				// cast throw InvalidCastException.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdRequestBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive holds both arguments until the call has returned, so a finalizer
				// cannot release their handles while Java is still using them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_A_Z (IntPtr jnienv, IntPtr native__this, sbyte native_p0)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return;
			try {
				global::Com.Miralia.Sdk.AdPlatformBridge __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A JNI boolean arrives as a byte; any nonzero value counts as true, so 1 gives
				// true and 0 gives false.
				bool p0 = native_p0 != 0;
				__this.SetActive (p0);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// The empty handler name means SetCount cannot be overridden from managed code; Java
		/// always runs its own a(Integer).
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/Integer;)V", "")]
		public unsafe void SetCount (global::Java.Lang.Integer? p0)
		{
			const string __id = "a.(Ljava/lang/Integer;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A nonvirtual call runs the a(Integer) defined on com/miralia/sdk/G0 itself,
				// skipping any Java subclass override.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;)Lcom/miralia/sdk/H0;", "")]
		public unsafe global::Com.Miralia.Sdk.AdConfig? GetConfig (string? p0)
		{
			const string __id = "a.(Ljava/lang/String;)Lcom/miralia/sdk/H0;";

			// The local reference made here is deleted in the finally block after the call, even
			// if the call throws.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Like SetCount, this is bound without a handler and called nonvirtually; the H0
				// result is wrapped as AdConfig.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Supplies the delegate for RegisterListener's Function1 overload of a.
		/// </summary>
		static Delegate GetA_Lkotlin_jvm_functions_Function1_Handler ()
		{
			if (cb_a_A_Lkotlin_jvm_functions_Function1__Lcom_miralia_sdk_X0_ is null)
				cb_a_A_Lkotlin_jvm_functions_Function1__Lcom_miralia_sdk_X0_ = new _JniMarshal_PPL_L (n_A_Lkotlin_jvm_functions_Function1_);
			return cb_a_A_Lkotlin_jvm_functions_Function1__Lcom_miralia_sdk_X0_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_A_Lkotlin_jvm_functions_Function1_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				global::Com.Miralia.Sdk.AdPlatformBridge __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A Java null listener stays null here; GetObject is called without the !, so the
				// override sees the nullable value.
				global::Kotlin.Jvm.Functions.IFunction1? p0 = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction1> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.RegisterListener (p0));
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		[global::Android.Runtime.Register ("a", "(Lkotlin/jvm/functions/Function1;)Lcom/miralia/sdk/X0;", "GetA_Lkotlin_jvm_functions_Function1_Handler")]
		public virtual unsafe global::Com.Miralia.Sdk.AdListenerBase? RegisterListener (global::Kotlin.Jvm.Functions.IFunction1? p0)
		{
			const string __id = "a.(Lkotlin/jvm/functions/Function1;)Lcom/miralia/sdk/X0;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Same cast to Java.Lang.Object as in LoadBanner to reach the interface's Java
				// handle.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdListenerBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Supplies the delegate for GetLoader, bound to Java method b with no arguments.
		/// </summary>
		static Delegate GetBHandler ()
		{
			if (cb_b_B_Lcom_miralia_sdk_U0_ is null)
				cb_b_B_Lcom_miralia_sdk_U0_ = new _JniMarshal_PP_L (n_B);
			return cb_b_B_Lcom_miralia_sdk_U0_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// The GetLoader result, including one from a subclass override, is returned to
				// Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetLoader ());
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		[global::Android.Runtime.Register ("b", "()Lcom/miralia/sdk/U0;", "GetBHandler")]
		public virtual unsafe global::Com.Miralia.Sdk.AdHandlerBase2? GetLoader ()
		{
			const string __id = "b.()Lcom/miralia/sdk/U0;";
			// Virtual call with no arguments; the U0 result is wrapped as AdHandlerBase2.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandlerBase2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns a boxed java.lang.Boolean, so unlike HasToken it can yield null as well as true
		/// or false.
		/// </summary>
		[global::Android.Runtime.Register ("b", "(Ljava/lang/String;)Ljava/lang/Boolean;", "")]
		public unsafe global::Java.Lang.Boolean? CheckFlag (string? p0)
		{
			const string __id = "b.(Ljava/lang/String;)Ljava/lang/Boolean;";

			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Nonvirtual, so only G0's own b(String) runs.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Supplies the delegate for the abstract GetState, bound to c with no arguments.
		/// </summary>
		static Delegate GetCHandler ()
		{
			if (cb_c_C_Lcom_miralia_sdk_Y0_ is null)
				cb_c_C_Lcom_miralia_sdk_Y0_ = new _JniMarshal_PP_L (n_C);
			return cb_c_C_Lcom_miralia_sdk_Y0_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// The subclass's GetState result goes back to Java as a local reference, or null
				// if the override returns null.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetState ());
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		/// <summary>
		/// Supplies the delegate for HasToken, the String overload of c.
		/// </summary>
		static Delegate GetC_Ljava_lang_String_Handler ()
		{
			if (cb_c_C_Ljava_lang_String__Z is null)
				cb_c_C_Ljava_lang_String__Z = new _JniMarshal_PPL_B (n_C_Ljava_lang_String_);
			return cb_c_C_Ljava_lang_String__Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_C_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				global::Com.Miralia.Sdk.AdPlatformBridge __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// GetString copies the Java text into a managed string and leaves the borrowed
				// reference to the caller; a Java null gives null.
				string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// A managed true goes back as 1 and false as 0, the byte form of a JNI boolean.
				return (sbyte) (__this.HasToken (p0) ? 1 : 0);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		[global::Android.Runtime.Register ("c", "(Ljava/lang/String;)Z", "GetC_Ljava_lang_String_Handler")]
		public virtual unsafe bool HasToken (string? p0)
		{
			const string __id = "c.(Ljava/lang/String;)Z";

			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The boolean is already converted by InvokeVirtualBooleanMethod, so it is
				// returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Supplies the delegate for Store, bound to d(String).
		/// </summary>
		static Delegate GetD_Ljava_lang_String_Handler ()
		{
			if (cb_d_D_Ljava_lang_String__V is null)
				cb_d_D_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_D_Ljava_lang_String_);
			return cb_d_D_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_D_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return;
			try {
				global::Com.Miralia.Sdk.AdPlatformBridge __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Same borrowed-string copy as in n_C_Ljava_lang_String_; Store receives null when
				// Java passes null.
				string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Store (p0);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;)V", "GetD_Ljava_lang_String_Handler")]
		public virtual unsafe void Store (string? p0)
		{
			const string __id = "d.(Ljava/lang/String;)V";

			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Virtual, so a Java subclass override of d is the one that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Declared non-null, but the ! below adds no check; a Java null would still come back as
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("e", "()Landroid/app/Application;", "")]
		public unsafe global::Android.App.Application GetApplication ()
		{
			const string __id = "e.()Landroid/app/Application;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.App.Application> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;)V", "")]
		public unsafe void Notify (string? p0)
		{
			// The String overload of e, bound without a handler and so not overridable from
			// managed code.
			const string __id = "e.(Ljava/lang/String;)V";

			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns a boxed java.lang.Integer; as with GetApplication, the ! does not guard against
		/// a Java null.
		/// </summary>
		[global::Android.Runtime.Register ("f", "()Ljava/lang/Integer;", "")]
		public unsafe global::Java.Lang.Integer GetCount ()
		{
			const string __id = "f.()Ljava/lang/Integer;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Supplies the delegate for Validate, bound to f(String).
		/// </summary>
		static Delegate GetF_Ljava_lang_String_Handler ()
		{
			if (cb_f_F_Ljava_lang_String__Z is null)
				cb_f_F_Ljava_lang_String__Z = new _JniMarshal_PPL_B (n_F_Ljava_lang_String_);
			return cb_f_F_Ljava_lang_String__Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_F_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				global::Com.Miralia.Sdk.AdPlatformBridge __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Converts Validate's result to the byte form, e.g. true becomes 1.
				return (sbyte) (__this.Validate (p0) ? 1 : 0);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		[global::Android.Runtime.Register ("f", "(Ljava/lang/String;)Z", "GetF_Ljava_lang_String_Handler")]
		public virtual unsafe bool Validate (string? p0)
		{
			const string __id = "f.(Ljava/lang/String;)Z";

			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Virtual boolean call; the argument's local reference is deleted in the finally
				// block after it returns.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("g", "()Z", "")]
		public unsafe bool IsReady ()
		{
			// A primitive Z return, so the result is always true or false, never null.
			const string __id = "g.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("h", "()Ljava/lang/String;", "")]
		public unsafe string GetName ()
		{
			const string __id = "h.()Ljava/lang/String;";
			// The returned reference is read with TransferLocalRef, so GetString copies the text
			// and releases the local reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("i", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject GetPayload ()
		{
			const string __id = "i.()Lorg/json/JSONObject;";
			// The result is wrapped as an Android org.json.JSONObject peer.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Supplies the delegate for the abstract Reset, bound to j.
		/// </summary>
		static Delegate GetJHandler ()
		{
			if (cb_j_J_V is null)
				cb_j_J_V = new _JniMarshal_PP_V (n_J);
			return cb_j_J_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_J (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return;
			try {
				// Reset has no body here, so this runs the implementation of whatever concrete
				// subclass the peer is.
				global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Reset ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		/// <summary>
		/// Supplies the delegate for IsBusy, bound to k with a primitive boolean result.
		/// </summary>
		static Delegate GetKHandler ()
		{
			if (cb_k_K_Z is null)
				cb_k_K_Z = new _JniMarshal_PP_B (n_K);
			return cb_k_K_Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_K (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// The override's result is sent back as 1 or 0; on an exception the default 0,
				// meaning false, is returned instead.
				return (sbyte) (global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsBusy () ? 1 : 0);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		/// <summary>
		/// Virtual, so both managed overrides (through GetKHandler) and Java overrides of k take
		/// effect.
		/// </summary>
		[global::Android.Runtime.Register ("k", "()Z", "GetKHandler")]
		public virtual unsafe bool IsBusy ()
		{
			const string __id = "k.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("l", "()V", "")]
		public unsafe void Pause ()
		{
			const string __id = "l.()V";
			// No arguments and no result; the call goes nonvirtually to G0's own l.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Supplies the delegate for GetMetrics, bound to m.
		/// </summary>
		static Delegate GetMHandler ()
		{
			if (cb_m_M_Lcom_miralia_sdk_U_ is null)
				cb_m_M_Lcom_miralia_sdk_U_ = new _JniMarshal_PP_L (n_M);
			return cb_m_M_Lcom_miralia_sdk_U_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_M (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __transition;
			global::Java.Interop.JniRuntime? __runtime;
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdPlatformBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetMetrics ());
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}

		[global::Android.Runtime.Register ("m", "()Lcom/miralia/sdk/U;", "GetMHandler")]
		public virtual unsafe global::Com.Miralia.Sdk.AdContent? GetMetrics ()
		{
			const string __id = "m.()Lcom/miralia/sdk/U;";
			// The U result is wrapped as AdContent; a Java null comes back as null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static, so no peer is needed; the call goes through StaticMethods on the G0 class.
		/// </summary>
		[global::Android.Runtime.Register ("n", "()Ljava/lang/Boolean;", "")]
		public static unsafe global::Java.Lang.Boolean GetDefaultFlag ()
		{
			const string __id = "n.()Ljava/lang/Boolean;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Every call in this class goes through this one table, keyed by the JNI class name and
		/// the managed type, and so do class_ref, ThresholdClass and ThresholdType. It finds each
		/// method by an __id string of the form name.signature, such as a.(Z)V.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/G0", typeof (AdPlatformBridge));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The JNI class for G0, used by the base as the class this peer type is anchored to.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// AdPlatformBridgeInvoker overrides this with its own type but inherits ThresholdClass
			// unchanged.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// that reference or only borrows it.
		/// </summary>
		protected AdPlatformBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
