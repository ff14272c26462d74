/*
 * Lets C# hold a Java N0 object that has no managed subclass, by giving the abstract AdHandlerBase
 * concrete overrides that call straight back into Java. Each of the six overrides looks up its
 * method through this class's own _members and uses an InvokeAbstract call. That is virtual
 * dispatch, so the Java object's own implementation runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/N0", DoNotGenerateAcw = true)]
internal class AdHandlerBaseInvoker : AdHandlerBase {

	/// <summary>
	/// A separate table typed to the invoker, so ThresholdType reports AdHandlerBaseInvoker rather
	/// than the abstract base.
	/// </summary>
	private static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/N0", typeof (AdHandlerBaseInvoker));

	/// <summary>
	/// The only constructor: an invoker wraps an existing Java object and never creates one.
	/// </summary>
	public AdHandlerBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
		return;
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	[Register ("a", "()V", "GetAHandler")]
	public override unsafe void Start ()
	{
		_members.InstanceMethods.InvokeAbstractVoidMethod ("a.()V", this, null);
	}

	[Register ("a", "(Landroid/content/Context;Lkotlin/jvm/functions/Function0;)V", "GetA_Landroid_content_Context_Lkotlin_jvm_functions_Function0_Handler")]
	public override unsafe void StartWithCallback (global::Android.Content.Context p0, global::Kotlin.Jvm.Functions.IFunction0 p1)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Landroid/content/Context;Lkotlin/jvm/functions/Function0;)V", this, __args);
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	[Register ("a", "(Ljava/lang/String;)V", "GetA_Ljava_lang_String_Handler")]
	public override unsafe void StartWithName (string p0)
	{
		// NewString creates a local reference holding p0 as a Java string; the finally deletes it
		// even if the Java call throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Ljava/lang/String;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	[Register ("c", "()Lcom/miralia/sdk/U;", "GetCHandler")]
	public override unsafe global::Com.Miralia.Sdk.AdContent GetContent ()
	{
		// TransferLocalRef hands the returned reference to GetObject, which frees the local
		// reference.
		return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (_members.InstanceMethods.InvokeAbstractObjectMethod ("c.()Lcom/miralia/sdk/U;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	[Register ("g", "()Lcom/miralia/sdk/U;", "GetGHandler")]
	public override unsafe global::Com.Miralia.Sdk.AdContent GetBanner ()
	{
		return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (_members.InstanceMethods.InvokeAbstractObjectMethod ("g.()Lcom/miralia/sdk/U;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	[Register ("h", "()Z", "GetHHandler")]
	public override unsafe bool IsReady ()
	{
		// The Java boolean comes back directly as a managed bool, with no byte conversion on this
		// side.
		return _members.InstanceMethods.InvokeAbstractBooleanMethod ("h.()Z", this, null);
	}
}
