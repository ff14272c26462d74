/*
 * Lets .NET code create a Java PurchaseQueryCallback and give it Kotlin Function1 blocks for a
 * failed and a succeeded query. Both setters follow one path: read the block's JNI handle through
 * a Java.Lang.Object cast, place it in a one-slot stack array, call the like-named Java method
 * non-virtually, and keep the block alive until that call returns. The static peer-member table
 * resolves each method key and supplies the class handle and managed type reported by the
 * properties below.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Callback;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseQueryCallback']"
[global::Android.Runtime.Register("ir/calvavex/poolakey/callback/PurchaseQueryCallback", DoNotGenerateAcw=true)]
public sealed class PurchaseQueryCallback : global::Java.Lang.Object {
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/callback/PurchaseQueryCallback", typeof (PurchaseQueryCallback));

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
	/// Wraps an existing Java instance; transfer says who owns the JNI reference afterwards.
	/// </summary>
	internal PurchaseQueryCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseQueryCallback']/constructor[@name='PurchaseQueryCallback' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe PurchaseQueryCallback ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a Java-created object is being activated, the handle is already set and the Java
		// constructor must not run a second time.
		if (Handle != IntPtr.Zero)
			return;

		global::Java.Interop.JniObjectReference o;
		// StartCreateInstance returns the new object, SetHandle takes over its local reference,
		// and FinishCreateInstance runs the no-argument constructor.
		o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseQueryCallback']/method[@name='queryFailed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("queryFailed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void QueryFailed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// Method name plus JNI signature: one Function1 parameter, void return.
		const string __id = "queryFailed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Null goes to Java as a null reference; other blocks must be Java.Lang.Object
			// instances or the cast throws.
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Non-virtual, so PurchaseQueryCallback's own queryFailed runs.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Holds the block's wrapper until the JNI call has returned, keeping its handle valid.
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseQueryCallback']/method[@name='querySucceed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("querySucceed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void QuerySucceed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// Same Function1 signature as queryFailed, under the succeed name.
		const string __id = "querySucceed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Same keep-alive as QueryFailed, so the handle passed above stays valid for the whole
			// call.
			GC.KeepAlive (block);
		}
	}

}
