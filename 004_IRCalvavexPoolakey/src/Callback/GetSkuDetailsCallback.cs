/*
 * Lets .NET code create a Java GetSkuDetailsCallback and attach Kotlin Function1 blocks for the
 * failed and succeeded outcomes. Each setter places the block's JNI handle in a single
 * stack-allocated argument slot and calls the like-named Java method non-virtually, using a key of
 * method name plus JNI signature that the shared static peer-member table resolves. Both setters
 * cast the block to Java.Lang.Object to read its handle, so only Java-backed blocks are accepted.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Callback;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='GetSkuDetailsCallback']"
[global::Android.Runtime.Register("ir/calvavex/poolakey/callback/GetSkuDetailsCallback", DoNotGenerateAcw=true)]
public sealed class GetSkuDetailsCallback : global::Java.Lang.Object {
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/callback/GetSkuDetailsCallback", typeof (GetSkuDetailsCallback));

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
	/// Wraps a Java object that already exists; transfer decides ownership of the JNI reference.
	/// </summary>
	internal GetSkuDetailsCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='GetSkuDetailsCallback']/constructor[@name='GetSkuDetailsCallback' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe GetSkuDetailsCallback ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java-created instance is being activated, so the Java
		// constructor must not run again.
		if (Handle != IntPtr.Zero)
			return;

		global::Java.Interop.JniObjectReference o;
		// StartCreateInstance yields the new Java object; SetHandle binds it here and takes over
		// its local reference; FinishCreateInstance completes the no-argument constructor.
		o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='GetSkuDetailsCallback']/method[@name='getSkuDetailsFailed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("getSkuDetailsFailed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void GetSkuDetailsFailed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// Key: Java name getSkuDetailsFailed, then a signature of one Function1 argument and void
		// return.
		const string __id = "getSkuDetailsFailed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Null becomes a null Java reference; any other block must be a Java.Lang.Object or
			// the cast throws.
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Non-virtual, so the call always reaches GetSkuDetailsCallback's own Java method.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the block's wrapper reachable until the JNI call is done, so its handle in the
			// argument slot stays valid.
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='GetSkuDetailsCallback']/method[@name='getSkuDetailsSucceed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("getSkuDetailsSucceed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void GetSkuDetailsSucceed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// Same Function1 signature as the failed case, under the succeed method name.
		const string __id = "getSkuDetailsSucceed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Same keep-alive as GetSkuDetailsFailed, covering the call above.
			GC.KeepAlive (block);
		}
	}

}
