/*
 * Wraps the Java class ir/calvavex/poolakey/SugarKt as a sealed managed type that exposes no
 * public constructor and no callable methods. Only the shared peer plumbing is present: one static
 * peer-members table, the class handle and the threshold overrides. Managed code can hold an
 * instance only when the runtime wraps an existing Java reference through the internal
 * constructor.
 */
using System;

namespace IR.Calvavex.Poolakey {
	// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='SugarKt']"
	[global::Android.Runtime.Register ("ir/calvavex/poolakey/SugarKt", DoNotGenerateAcw=true)]
	public sealed class SugarKt : global::Java.Lang.Object {

		/// <summary>
		/// Static and shared by every instance. It finds the Java class named here the first time
		/// it is used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ir/calvavex/poolakey/SugarKt", typeof (SugarKt));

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
		/// The only way to make an instance is to wrap a Java reference the runtime already has.
		/// The ownership flag decides whether that reference is taken over.
		/// </summary>
		internal SugarKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
