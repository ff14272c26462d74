/*
 * Represents a Java ConnectionState object on the .NET side. It has no members of its own beyond
 * the peer plumbing shared with the other wrappers. Its only constructor wraps an existing Java
 * object, so instances come from Java; IConnectionInvoker.State returns one.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='ConnectionState']"
[global::Android.Runtime.Register ("ir/calvavex/poolakey/ConnectionState", DoNotGenerateAcw=true)]
public class ConnectionState : global::Java.Lang.Object {
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/ConnectionState", typeof (ConnectionState));

	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Reports this class's table, so JNI calls made through the base use ConnectionState's
		// lookups.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Protected, and the class is not sealed, so subclasses can wrap Java objects of derived types
	/// through this constructor.
	/// </summary>
	protected ConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
