/*
 * Lets .NET code create a Java PurchaseCallback and register blocks for the stages of a purchase:
 * flow began, flow failed to begin, purchase succeeded, failed, or canceled. FailedToBeginFlow,
 * PurchaseFailed and PurchaseSucceed take Kotlin Function1 blocks, while PurchaseCanceled and
 * PurchaseFlowBegan take Function0 blocks with no argument. Each setter follows one path: cast the
 * block to Java.Lang.Object, put its handle in a one-slot stack array, call the like-named Java
 * method non-virtually through the shared static peer-member table, and keep the block alive until
 * that call returns. The table resolves each key, made of the method name and its JNI signature,
 * to the Java method.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Callback;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseCallback']"
[global::Android.Runtime.Register("ir/calvavex/poolakey/callback/PurchaseCallback", DoNotGenerateAcw=true)]
public sealed class PurchaseCallback : global::Java.Lang.Object {
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/callback/PurchaseCallback", typeof (PurchaseCallback));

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
	/// Used by the runtime to wrap an existing Java PurchaseCallback; transfer sets ownership of
	/// the JNI reference.
	/// </summary>
	internal PurchaseCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseCallback']/constructor[@name='PurchaseCallback' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe PurchaseCallback ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// When the handle is already set, the runtime is binding this wrapper to a Java-created
		// instance, so creation is skipped.
		if (Handle != IntPtr.Zero)
			return;

		global::Java.Interop.JniObjectReference o;
		// StartCreateInstance returns the new Java object, SetHandle adopts its local reference so
		// the wrapper owns it, and FinishCreateInstance completes the no-argument constructor.
		o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseCallback']/method[@name='failedToBeginFlow' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("failedToBeginFlow", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void FailedToBeginFlow (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// Key pairs the method name with a signature of one Function1 parameter and void return.
		const string __id = "failedToBeginFlow.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null block is passed as a null Java reference; a non-null one must be a
			// Java.Lang.Object or the cast throws InvalidCastException.
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Non-virtual call into PurchaseCallback's own Java method.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the block's wrapper alive until the JNI call completes, so the handle in the
			// argument slot is not released mid-call.
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseCallback']/method[@name='purchaseCanceled' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
	[global::Android.Runtime.Register ("purchaseCanceled", "(Lkotlin/jvm/functions/Function0;)V", "")]
	public unsafe void PurchaseCanceled (global::Kotlin.Jvm.Functions.IFunction0? block)
	{
		// Function0 signature: the canceled handler takes no argument.
		const string __id = "purchaseCanceled.(Lkotlin/jvm/functions/Function0;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Same single-slot, non-virtual call as FailedToBeginFlow, under this key.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseCallback']/method[@name='purchaseFailed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("purchaseFailed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void PurchaseFailed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// One Function1 parameter, as for failedToBeginFlow.
		const string __id = "purchaseFailed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Reaches purchaseFailed on PurchaseCallback itself.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseCallback']/method[@name='purchaseFlowBegan' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
	[global::Android.Runtime.Register ("purchaseFlowBegan", "(Lkotlin/jvm/functions/Function0;)V", "")]
	public unsafe void PurchaseFlowBegan (global::Kotlin.Jvm.Functions.IFunction0? block)
	{
		// Function0 signature, matching purchaseCanceled.
		const string __id = "purchaseFlowBegan.(Lkotlin/jvm/functions/Function0;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Non-virtual call with the block's handle, or null.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='PurchaseCallback']/method[@name='purchaseSucceed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("purchaseSucceed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void PurchaseSucceed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// One Function1 parameter, like the other failure and success setters.
		const string __id = "purchaseSucceed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Last of the five setters; same invocation and keep-alive as the others.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

}
