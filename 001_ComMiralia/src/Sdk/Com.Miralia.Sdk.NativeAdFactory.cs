/*
 * Wraps a Java object of class com/miralia/sdk/F0, which managed code can create with the
 * parameterless constructor. GetItems returns the Java ArrayList from method a as an IList.
 * CreateCallback passes an AdEventListener and a string to the other overload of a and wraps the
 * returned MiraliaNativeCallback. Both use nonvirtual calls through the shared _members table, and
 * each local reference they make or receive is either deleted or handed to the returned wrapper.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Miralia.Sdk {
	/// <summary>
	/// Binds to the Java class com/miralia/sdk/F0; the Java class must already exist because no
	/// wrapper is generated.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/F0", DoNotGenerateAcw=true)]
	public sealed class NativeAdFactory : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/F0", typeof (NativeAdFactory));

		internal NativeAdFactory (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeAdFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this wrapper is already bound to one.
			if (Handle != IntPtr.Zero)
				return;

			// The argument array is null because the Java constructor takes none. The order is
			// start, bind, then finish, so the handle is set before the Java constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("a", "()Ljava/util/ArrayList;", "")]
		public unsafe global::System.Collections.IList GetItems ()
		{
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("a.()Ljava/util/ArrayList;", this, null);
			// The local reference is given to the JavaList wrapper to own. The result is a
			// non-generic IList because the JNI descriptor only names a raw ArrayList.
			return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Java parameter type is com/miralia/sdk/C, exposed here as AdEventListener.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Lcom/miralia/sdk/C;Ljava/lang/String;)Lcom/miralia/sdk/MiraliaNativeCallback;", "")]
		public unsafe global::Com.Miralia.Sdk.MiraliaNativeCallback? CreateCallback (global::Com.Miralia.Sdk.AdEventListener? p0, string? p1)
		{
			// NewString makes a Java string as a local reference, which the finally block deletes
			// once the call returns or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The listener's Java type is com/miralia/sdk/C, so its handle is passed directly,
				// and a null listener becomes Java null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("a.(Lcom/miralia/sdk/C;Ljava/lang/String;)Lcom/miralia/sdk/MiraliaNativeCallback;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaNativeCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// p0 is kept alive so its Java reference is not released while Java still uses the
				// raw handle; p1 needs no keep-alive because a separate Java string was made from
				// it.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
