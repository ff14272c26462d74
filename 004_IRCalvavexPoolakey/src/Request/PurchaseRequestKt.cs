/*
 * Wraps the Java class ir/calvavex/poolakey/request/PurchaseRequestKt as a sealed managed type.
 * The wrapper exposes only the peer plumbing that every binding here shares: a static peer-members
 * table, the class handle and the threshold overrides. It declares no public constructor and no
 * callable methods, so managed code can get an instance only when the runtime wraps an existing
 * Java reference through the internal constructor.
 */
using System;

namespace IR.Calvavex.Poolakey.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.request']/class[@name='PurchaseRequestKt']"
	[global::Android.Runtime.Register ("ir/calvavex/poolakey/request/PurchaseRequestKt", DoNotGenerateAcw=true)]
	public sealed class PurchaseRequestKt : global::Java.Lang.Object {

		/// <summary>
		/// The only state. It holds the Java class lookup for this type and is shared by every
		/// instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ir/calvavex/poolakey/request/PurchaseRequestKt", typeof (PurchaseRequestKt));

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
		/// This is the sole constructor, so instances exist only as wrappers around references
		/// already held elsewhere. The transfer flag sets who owns the reference.
		/// </summary>
		internal PurchaseRequestKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
