/*
 * Wraps the Java class ConnectionCallback, which also implements IConnection, so one object
 * collects connection handlers and answers connection queries. The constructor builds the Java
 * object around a Kotlin Function0 given for disconnect; ConnectionFailed, ConnectionSucceed and
 * Disconnected then pass further blocks to their Java methods with non-virtual calls. Disconnect
 * and State instead dispatch virtually, as interface members, and State wraps the returned Java
 * object as a managed ConnectionState. Every call resolves its Java method through the one static
 * peer-member table, keyed by method name and JNI signature. Any block passed in must derive from
 * Java.Lang.Object, since its handle is read through a cast.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Callback;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConnectionCallback']"
[global::Android.Runtime.Register("ir/calvavex/poolakey/callback/ConnectionCallback", DoNotGenerateAcw=true)]
public sealed class ConnectionCallback : global::Java.Lang.Object, global::IR.Calvavex.Poolakey.IConnection {
	/// <summary>
	/// Shared by every member below; it caches Java method lookups per name-and-signature key.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/callback/ConnectionCallback", typeof (ConnectionCallback));

	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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
	/// Runtime path for wrapping a Java object that already exists, as when an IConnection comes
	/// back from Java; transfer sets who owns the reference.
	/// </summary>
	internal ConnectionCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConnectionCallback']/constructor[@name='ConnectionCallback' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
	[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/functions/Function0;)V", "")]
	public unsafe ConnectionCallback (global::Kotlin.Jvm.Functions.IFunction0? disconnect)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle already present means the runtime is activating this wrapper for a Java-created
		// object, so no new Java object may be made.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// The disconnect block is the single constructor argument; null is passed to Java as a
			// null reference.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((disconnect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) disconnect).Handle);
			global::Java.Interop.JniObjectReference o;
			// The signature picks the Java constructor taking one Function0; StartCreateInstance
			// yields the new object, SetHandle adopts its local reference, and
			// FinishCreateInstance completes the constructor with the same arguments.
			o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/functions/Function0;)V", this.GetType (), __args);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/functions/Function0;)V", this, __args);
		} finally {
			// Keeps the disconnect wrapper alive across both creation steps, which read its raw
			// handle.
			GC.KeepAlive (disconnect);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConnectionCallback']/method[@name='connectionFailed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("connectionFailed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void ConnectionFailed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// Key: Java name connectionFailed plus a signature of one Function1 parameter and void
		// return.
		const string __id = "connectionFailed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Non-virtual, so the call always reaches ConnectionCallback's own Java method.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Holds the block's wrapper until the JNI call has returned, so its handle stays
			// valid.
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConnectionCallback']/method[@name='connectionSucceed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
	[global::Android.Runtime.Register ("connectionSucceed", "(Lkotlin/jvm/functions/Function0;)V", "")]
	public unsafe void ConnectionSucceed (global::Kotlin.Jvm.Functions.IFunction0? block)
	{
		// Unlike the failed case, this key's signature takes a Function0, a block with no
		// argument.
		const string __id = "connectionSucceed.(Lkotlin/jvm/functions/Function0;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConnectionCallback']/method[@name='disconnect' and count(parameter)=0]"
	[global::Android.Runtime.Register ("disconnect", "()V", "")]
	public unsafe void Disconnect ()
	{
		const string __id = "disconnect.()V";
		// Abstract-method invocation dispatches virtually, as needed for an IConnection interface
		// member; no arguments, so null is passed for the argument array.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConnectionCallback']/method[@name='disconnected' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
	[global::Android.Runtime.Register ("disconnected", "(Lkotlin/jvm/functions/Function0;)V", "")]
	public unsafe void Disconnected (global::Kotlin.Jvm.Functions.IFunction0? block)
	{
		// Same Function0 shape as connectionSucceed, under its own key.
		const string __id = "disconnected.(Lkotlin/jvm/functions/Function0;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConnectionCallback']/method[@name='getState' and count(parameter)=0]"
	public unsafe global::IR.Calvavex.Poolakey.ConnectionState? State {
		[global::Android.Runtime.Register ("getState", "()Lir/calvavex/poolakey/ConnectionState;", "")]
		get {
			const string __id = "getState.()Lir/calvavex/poolakey/ConnectionState;";
			// Calls getState virtually and receives a JNI local reference to the result.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// GetObject takes over that local reference and returns the matching managed
			// ConnectionState wrapper, or null when Java returned null.
			return global::Java.Lang.Object.GetObject<global::IR.Calvavex.Poolakey.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
