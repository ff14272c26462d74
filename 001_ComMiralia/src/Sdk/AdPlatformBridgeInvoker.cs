/*
 * Supplies a concrete subclass of the abstract AdPlatformBridge, so an existing com/miralia/sdk/G0
 * object can be given a managed wrapper. The constructor only passes the handle and ownership mode
 * to the base. The three overrides send SetActive, GetState and Reset straight to Java's a, c and
 * j through InvokeAbstract* calls on the invoker's own member table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Miralia.Sdk {
	[global::Android.Runtime.Register ("com/miralia/sdk/G0", DoNotGenerateAcw=true)]
	internal class AdPlatformBridgeInvoker : AdPlatformBridge {

		public AdPlatformBridgeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	
		[global::Android.Runtime.Register ("a", "(Z)V", "GetA_ZHandler")]
		public override unsafe void SetActive (bool p0)
		{
			const string __id = "a.(Z)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The bool is sent as a JNI boolean argument to a(Z).
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// A virtual JNI call on the wrapped object; no managed body exists to fall back on.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("c", "()Lcom/miralia/sdk/Y0;", "GetCHandler")]
		public override unsafe global::Com.Miralia.Sdk.AdLoaderBase? GetState ()
		{
			const string __id = "c.()Lcom/miralia/sdk/Y0;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// TransferLocalRef releases the returned local reference; null stays null.
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdLoaderBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("j", "()V", "GetJHandler")]
		public override unsafe void Reset ()
		{
			const string __id = "j.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Keyed to the invoker type, so ThresholdType reports AdPlatformBridgeInvoker, while
		/// ThresholdClass still comes from the base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/G0", typeof (AdPlatformBridgeInvoker));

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

	}
}
