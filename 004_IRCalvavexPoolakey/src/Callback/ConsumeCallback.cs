/*
 * Lets .NET code create a Java ConsumeCallback and give it the handlers for the two outcomes of a
 * consume call. ConsumeFailed sends a Kotlin Function1 block and ConsumeSucceed a Function0 block,
 * each to the Java method of the same name, by a non-virtual call resolved through the shared
 * static peer-member table. The argument is the block's JNI handle, read after casting it to
 * Java.Lang.Object, so a block that is not a Java.Lang.Object throws InvalidCastException before
 * Java is reached.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Callback;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConsumeCallback']"
[global::Android.Runtime.Register("ir/calvavex/poolakey/callback/ConsumeCallback", DoNotGenerateAcw=true)]
public sealed class ConsumeCallback : global::Java.Lang.Object {
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/callback/ConsumeCallback", typeof (ConsumeCallback));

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
	/// Wraps an existing Java instance; transfer says whether this wrapper owns the JNI reference
	/// from now on.
	/// </summary>
	internal ConsumeCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConsumeCallback']/constructor[@name='ConsumeCallback' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe ConsumeCallback ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when the runtime has already bound a Java-created instance to this
		// wrapper.
		if (Handle != IntPtr.Zero)
			return;

		global::Java.Interop.JniObjectReference o;
		// Two-step creation: StartCreateInstance returns the new object, SetHandle adopts its
		// local reference under TransferLocalRef, and FinishCreateInstance runs the no-argument
		// constructor.
		o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConsumeCallback']/method[@name='consumeFailed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("consumeFailed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void ConsumeFailed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// Name plus JNI signature: one Function1 parameter, void return.
		const string __id = "consumeFailed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null block is sent to Java as a null reference, not skipped.
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Non-virtual call into ConsumeCallback's own Java method.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the block's wrapper alive until the call returns, so its handle stays valid
			// during the JNI call.
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='ConsumeCallback']/method[@name='consumeSucceed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
	[global::Android.Runtime.Register ("consumeSucceed", "(Lkotlin/jvm/functions/Function0;)V", "")]
	public unsafe void ConsumeSucceed (global::Kotlin.Jvm.Functions.IFunction0? block)
	{
		// This key takes a Function0, a block with no argument, unlike consumeFailed.
		const string __id = "consumeSucceed.(Lkotlin/jvm/functions/Function0;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Same one-slot stack array and non-virtual call as ConsumeFailed.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

}
