/*
 * Wraps a Java object that implements com/miralia/sdk/R0 so managed code can call its get method
 * through JNI. It also supplies n_Get, the marshal method that forwards a Java call of get to a
 * managed IValueSupplier. Outgoing calls go through the static _members_com_miralia_sdk_R0, and
 * incoming calls are bracketed by BeginMarshalMethod and EndMarshalMethod so the JNI environment
 * is set up and torn down around the managed call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk {
	/// <summary>
	/// Lets managed code hold and call a Java object that implements R0 (IValueSupplier).
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/miralia/sdk/R0", DoNotGenerateAcw=true)]
	internal class IR0Invoker : global::Java.Lang.Object, global::Com.Miralia.Sdk.IValueSupplier {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_miralia_sdk_R0; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_miralia_sdk_R0.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_miralia_sdk_R0.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over the
		/// handle or leaves it with the caller.
		/// </summary>
		public IR0Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate? cb_get_Get_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate over n_Get on the first request and returns that same cached
		/// instance after that.
		/// </summary>
		static Delegate GetGetHandler ()
		{
			if (cb_get_Get_Ljava_lang_Object_ == null)
				cb_get_Get_Ljava_lang_Object_ = new _JniMarshal_PP_L (n_Get);
			return cb_get_Get_Ljava_lang_Object_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime? __r;
			// If the marshal setup fails, the method returns zero, which Java sees as null,
			// without running any managed code.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return default;
			try {
				// DoNotTransfer leaves the incoming this-reference owned by Java.
				global::Com.Miralia.Sdk.IValueSupplier __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.IValueSupplier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Get ());
			} catch (global::System.Exception __e) {
				// Any managed exception goes to the runtime instead of crossing the JNI boundary,
				// and Java then receives zero.
				__r.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe global::Java.Lang.Object? Get ()
		{
			// The null argument pointer matches get's empty parameter list.
			var __rm = _members_com_miralia_sdk_R0.InstanceMethods.InvokeAbstractObjectMethod ("get.()Ljava/lang/Object;", this, null);
			// GetObject with TransferLocalRef adopts the returned local reference, so the
			// reference must not be deleted here as well.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		private static readonly global::Java.Interop.JniPeerMembers _members_com_miralia_sdk_R0 = new XAPeerMembers ("com/miralia/sdk/R0", typeof (IR0Invoker));
#pragma warning restore 0169
	}
}
