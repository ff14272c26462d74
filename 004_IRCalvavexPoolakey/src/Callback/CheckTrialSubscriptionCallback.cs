/*
 * Lets .NET code create a Java CheckTrialSubscriptionCallback and hand it Kotlin Function1 blocks
 * for the failed and succeeded cases. Each setter packs the block's JNI handle into a one-slot
 * argument array and calls the Java method of the same name non-virtually through the shared
 * static peer-member table, which resolves a name-plus-signature key to a Java method. A block
 * passed in must derive from Java.Lang.Object, because each setter casts it to read its handle and
 * a plain managed implementation would throw InvalidCastException.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Callback;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='CheckTrialSubscriptionCallback']"
[global::Android.Runtime.Register("ir/calvavex/poolakey/callback/CheckTrialSubscriptionCallback", DoNotGenerateAcw=true)]
public sealed class CheckTrialSubscriptionCallback : global::Java.Lang.Object {
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/callback/CheckTrialSubscriptionCallback", typeof (CheckTrialSubscriptionCallback));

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
	/// Wraps a Java instance that already exists; transfer says whether the wrapper now owns the
	/// JNI reference.
	/// </summary>
	internal CheckTrialSubscriptionCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='CheckTrialSubscriptionCallback']/constructor[@name='CheckTrialSubscriptionCallback' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe CheckTrialSubscriptionCallback ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If the runtime is activating this wrapper for an object first created on the Java side,
		// the handle is already set and building a second Java object would be wrong.
		if (Handle != IntPtr.Zero)
			return;

		global::Java.Interop.JniObjectReference o;
		// Construction runs in two steps: StartCreateInstance returns the new Java object's
		// reference, SetHandle binds it to this wrapper and, with TransferLocalRef, takes over
		// that local reference, and FinishCreateInstance then completes the no-argument
		// constructor call.
		o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='CheckTrialSubscriptionCallback']/method[@name='checkTrialSubscriptionFailed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("checkTrialSubscriptionFailed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void CheckTrialSubscriptionFailed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		// Lookup key for the peer-member table: Java method name, a dot, then the JNI signature,
		// here one Function1 argument and a void return.
		const string __id = "checkTrialSubscriptionFailed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			// One argument slot on the stack, which is why the method needs an unsafe context; a
			// null block becomes a null Java reference.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Non-virtual dispatch runs exactly this Java class's method.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the block's wrapper alive until the JNI call returns, so the handle copied
			// into the argument slot cannot be released by its finalizer mid-call.
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.callback']/class[@name='CheckTrialSubscriptionCallback']/method[@name='checkTrialSubscriptionSucceed' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
	[global::Android.Runtime.Register ("checkTrialSubscriptionSucceed", "(Lkotlin/jvm/functions/Function1;)V", "")]
	public unsafe void CheckTrialSubscriptionSucceed (global::Kotlin.Jvm.Functions.IFunction1? block)
	{
		const string __id = "checkTrialSubscriptionSucceed.(Lkotlin/jvm/functions/Function1;)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			// Same path as the failed setter, with its own method key.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

}
