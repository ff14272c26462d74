/*
 * Gives managed code a sealed wrapper for the Java class
 * ir/calvavex/poolakey/exception/BazaarNotFoundException, which derives from
 * Java.Lang.IllegalStateException, so it can be caught or thrown as a managed exception. All class
 * lookups go through one static peer-members table keyed by the JNI class name, and every override
 * below reads from that table. Instances are made in two ways: the internal constructor wraps a
 * Java object that already exists, and the public constructor creates a Java object with the
 * no-argument Java constructor.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.exception']/class[@name='BazaarNotFoundException']"
	[global::Android.Runtime.Register ("ir/calvavex/poolakey/exception/BazaarNotFoundException", DoNotGenerateAcw=true)]
	public sealed class BazaarNotFoundException : global::Java.Lang.IllegalStateException {

		/// <summary>
		/// Shared by every instance of this type. It caches the Java class and method IDs after
		/// their first lookup, so the JNI name string has to match the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ir/calvavex/poolakey/exception/BazaarNotFoundException", typeof (BazaarNotFoundException));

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

		/// <summary>
		/// The runtime calls this when a Java object of this class reaches managed code. The
		/// ownership flag tells the base class whether this wrapper takes over the reference it
		/// receives.
		/// </summary>
		internal BazaarNotFoundException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.exception']/class[@name='BazaarNotFoundException']/constructor[@name='BazaarNotFoundException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BazaarNotFoundException () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// When Java created the object first and the runtime activated this peer, the handle
			// is already non-zero. Returning here avoids creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Asks for the Java constructor with signature "()V". The managed runtime type is
			// passed along so that the new Java object is tied to this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
