/*
 * Gives the runtime a concrete type for wrapping Java objects whose managed type is the abstract
 * AdHandler, so the abstract string method can still be called. Its own _members binds the same
 * Java class to AdHandlerInvoker.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk {
	[global::Android.Runtime.Register ("com/miralia/sdk/A", DoNotGenerateAcw=true)]
	internal class AdHandlerInvoker : global::Com.Miralia.Sdk.AdHandler {

		/// <summary>
		/// Only wraps an existing Java reference; no constructor here creates a new Java object.
		/// </summary>
		public AdHandlerInvoker (nint handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		[Android.Runtime.Register ("a", "()Ljava/lang/String;", "GetInvokeAHandler")]
		public override unsafe string? InvokeA ()
		{
			const string __id = "a.()Ljava/lang/String;";
			try {
				// Calls the Java method through JNI and turns the returned local reference into a
				// managed string. TransferLocalRef lets GetString delete that reference after
				// reading it.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/A", typeof (AdHandlerInvoker));
	}
}
