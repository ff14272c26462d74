/*
 * Gives managed code a sealed wrapper for the Java class
 * ir/calvavex/poolakey/exception/AbortedException, which derives from
 * Java.Lang.InterruptedException, so it can be caught or thrown as a managed exception. One static
 * peer-members table finds the Java class by its JNI name and is shared by every instance, and the
 * class-handle and threshold overrides all read from it. An instance comes from one of two places:
 * the runtime wraps an existing Java object through the internal constructor, or the public
 * constructor builds a new Java object through the no-argument Java constructor.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.exception']/class[@name='AbortedException']"
	[global::Android.Runtime.Register ("ir/calvavex/poolakey/exception/AbortedException", DoNotGenerateAcw=true)]
	public sealed class AbortedException : global::Java.Lang.InterruptedException {

		/// <summary>
		/// Created once for the type and shared by all instances. The JNI name must match the Java
		/// class exactly, or the class lookup fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ir/calvavex/poolakey/exception/AbortedException", typeof (AbortedException));

		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal AbortedException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.exception']/class[@name='AbortedException']/constructor[@name='AbortedException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AbortedException () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object and the runtime then
			// bound this managed peer to it. In that case, building a second Java object here
			// would leave one of the two unattached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// SetHandle takes over the local reference returned by StartCreateInstance. It must
			// run before FinishCreateInstance, which is passed this object and relies on its
			// handle.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
