/*
 * Wraps a Java object that implements com/miralia/sdk/W so managed code can hand it an object
 * through its one-argument method a. It also supplies n_Accept_Ljava_lang_Object_, the marshal
 * method that forwards a Java call of a to a managed IObjectConsumer's Accept. Calls into Java go
 * through _members_com_miralia_sdk_W, and calls coming from Java are bracketed by
 * BeginMarshalMethod and EndMarshalMethod.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk {
	/// <summary>
	/// Lets managed code hold and call a Java object that implements W (IObjectConsumer).
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/miralia/sdk/W", DoNotGenerateAcw=true)]
	internal class IWInvoker : global::Java.Lang.Object, global::Com.Miralia.Sdk.IObjectConsumer {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_miralia_sdk_W; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_miralia_sdk_W.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_miralia_sdk_W.ManagedPeerType; }
		}

		public IWInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate? cb_a_Accept_Ljava_lang_Object__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate over n_Accept_Ljava_lang_Object_ once and returns the cached
		/// instance on later requests.
		/// </summary>
		static Delegate GetA_Ljava_lang_Object_Handler ()
		{
			if (cb_a_Accept_Ljava_lang_Object__V == null)
				cb_a_Accept_Ljava_lang_Object__V = new _JniMarshal_PPL_V (n_Accept_Ljava_lang_Object_);
			return cb_a_Accept_Ljava_lang_Object__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_Accept_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Interop.JniTransition __envp;
			global::Java.Interop.JniRuntime? __r;
			// If setup fails, the method returns at once, so Accept never runs.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
				return;
			try {
				global::Com.Miralia.Sdk.IObjectConsumer __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.IObjectConsumer> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The argument is wrapped without taking over its reference and may be null;
				// Accept receives it unchanged.
				global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.Accept (p0);
			} catch (global::System.Exception __e) {
				// Exceptions are handed to the runtime instead of crossing back into Java.
				__r.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe void Accept (global::Java.Lang.Object? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is sent as a zero handle, which Java sees as null. Otherwise p0's
			// existing handle is passed and no new reference is created, so nothing has to be
			// deleted afterwards.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			_members_com_miralia_sdk_W.InstanceMethods.InvokeAbstractVoidMethod ("a.(Ljava/lang/Object;)V", this, __args);
		}

		private static readonly global::Java.Interop.JniPeerMembers _members_com_miralia_sdk_W = new XAPeerMembers ("com/miralia/sdk/W", typeof (IWInvoker));
#pragma warning restore 0169
	}
}
