/*
 * Gives managed code a sealed wrapper for the Java class
 * ir/calvavex/poolakey/exception/BazaarNotSupportedException, a subclass of
 * Java.Lang.IllegalStateException, so managed callers can catch or throw it. A single static
 * peer-members table, looked up by JNI class name, is shared by all instances and backs the
 * class-handle, peer-members and threshold overrides. The class has two constructors: the internal
 * one wraps an existing Java reference, and the public one creates a fresh Java object through the
 * no-argument Java constructor and binds it to this wrapper.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.exception']/class[@name='BazaarNotSupportedException']"
	[global::Android.Runtime.Register ("ir/calvavex/poolakey/exception/BazaarNotSupportedException", DoNotGenerateAcw=true)]
	public sealed class BazaarNotSupportedException : global::Java.Lang.IllegalStateException {

		/// <summary>
		/// Static and shared by every instance. Method IDs are resolved against the Java class
		/// named here, so renaming that class on the Java side breaks every call made through this
		/// table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ir/calvavex/poolakey/exception/BazaarNotSupportedException", typeof (BazaarNotSupportedException));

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
		/// Used by the runtime to wrap a Java reference it already holds. The transfer flag decides
		/// whether that reference is copied or taken over.
		/// </summary>
		internal BazaarNotSupportedException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.exception']/class[@name='BazaarNotSupportedException']/constructor[@name='BazaarNotSupportedException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BazaarNotSupportedException () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this wrapper, for example one
			// created from Java that then activated the managed peer. Constructing another Java
			// object here would detach it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs only after SetHandle has bound the new reference, because it needs this
			// object's handle to complete the Java construction.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
