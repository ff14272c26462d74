/*
 * Lets C# code create, call and subclass the Java class com/miralia/sdk/U through JNI, exposing it
 * as AdContent with the java.util.concurrent.Future members (Cancel, Get, IsCancelled, IsDone)
 * among them. Each managed member packs its arguments into a stack-allocated JniArgumentValue
 * array and invokes the Java member named by a "name.descriptor" key through the shared static
 * _members table. Object results come back as local references that a new or existing managed peer
 * takes ownership of. Members whose Register attribute names a handler are virtual: the runtime
 * obtains a delegate from that Get...Handler method, and Java calls return through the matching n_
 * method to the C# override. Instance members without a handler are invoked nonvirtually, so Java
 * runs U's own implementation even on subclasses.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[Register("com/miralia/sdk/U", DoNotGenerateAcw = true)]
public partial class AdContent : global::Java.Lang.Object, global::Java.Util.Concurrent.IFuture, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
	/// <summary>
	/// Raw handle of the Java class reference owned by _members; reading it creates no new JNI
	/// reference, so callers use it as is and must not delete it.
	/// </summary>
	internal new static nint class_ref {
		get => _members.JniPeerType.PeerReference.Handle;
	}
	
	/// <summary>
	/// Returns the one static member table, so method and field IDs resolved by any instance are
	/// cached once and shared by every AdContent peer.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicFields' in call to target method. The parameter of method does not have matching annotations.", Justification = "ManagedPeer was not trimmed, and looking up members only uses metadata, so it's safe.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get => _members;
	}

	/// <summary>
	/// Java class handle that Java.Lang.Object's handle-based invoke helpers compare against to
	/// choose between virtual and nonvirtual calls; it is the same class reference as class_ref.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicFields' in call to target method. The parameter of method does not have matching annotations.", Justification = "ManagedPeer was not trimmed, and looking up members only uses metadata, so it's safe.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get => _members.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Managed counterpart of ThresholdClass, typeof(AdContent) as registered in _members; the pair
	/// must describe the same type or virtual dispatch decisions made from them would disagree.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicFields' in call to target method. The parameter of method does not have matching annotations.", Justification = "ManagedPeer was not trimmed, and looking up members only uses metadata, so it's safe.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get => _members.ManagedPeerType;
	}

	/// <summary>
	/// Used by the runtime to wrap a Java object that already exists, for example when GetObject
	/// meets a U instance with no managed peer yet; transfer says whether the new peer takes over
	/// the passed reference.
	/// </summary>
	protected AdContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Creating an AdContent from C# allocates a matching Java object in two phases, so the managed
	/// peer is bound before the Java constructor body can call back into managed code.
	/// </summary>
	[Register (".ctor", "()V", "")]
	public unsafe AdContent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means this peer was already attached to a Java object before the
		// constructor body ran, so allocating a second Java instance here would orphan the first.
		if (Handle != IntPtr.Zero)
			return;
		// Passing GetType() rather than typeof(AdContent) makes a managed subclass allocate its
		// own Java type instead of plain U; the result is a local reference to an allocated object
		// whose constructor has not yet run.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// Binding the handle before the constructor runs lets callbacks made during Java
		// construction find this peer; TransferLocalRef makes the peer keep its own reference and
		// release the local one.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Runs the no-argument Java constructor "()V" on the object allocated above, completing
		// the two-phase creation.
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Cached delegate for Java-to-managed calls of isCancelled; null until the runtime first asks
	/// GetIsCancelledHandler for it.
	/// </summary>
	static Delegate? cb_isCancelled_IsCancelled_Z;
#pragma warning disable 0169
	/// <summary>
	/// Found by name through the Register attribute on IsCancelled when a Java subclass registers
	/// its native methods; keeping the delegate in a static field stops the GC from collecting it
	/// while Java still holds its function pointer.
	/// </summary>
	static Delegate GetIsCancelledHandler ()
	{
		if (cb_isCancelled_IsCancelled_Z is null)
			cb_isCancelled_IsCancelled_Z = new _JniMarshal_PP_B (n_IsCancelled);
		return cb_isCancelled_IsCancelled_Z;
	}

	/// <summary>
	/// Entry point Java calls when isCancelled is invoked on a Java subclass object whose managed
	/// peer overrides IsCancelled.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static sbyte n_IsCancelled (IntPtr jnienv, IntPtr native__this)
	{
		// If the runtime cannot enter the marshal scope, 0 is returned, which Java reads as false.
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			// native__this is a local reference owned by the current JNI frame, so DoNotTransfer
			// leaves its lifetime to JNI and only looks up or creates the managed peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.IsCancelled;
			// JNI booleans travel as one byte: true becomes 1 and false becomes 0.
			return __ret ? (sbyte) 1 : (sbyte) 0;
		} catch (global::System.Exception __e) {
			// A managed exception must not unwind through the Java frames; it is handed to the
			// runtime, which raises it on the Java side, and the default return value is then
			// ignored by the Java caller.
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			// Runs on every path after a successful BeginMarshalMethod, including the exception
			// path, so the marshal scope opened above is always closed.
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	/// <summary>
	/// Satisfies IFuture.IsCancelled; the call goes through Java virtual dispatch, so a Java
	/// subclass override of isCancelled wins, and for a managed override that override reaches C#
	/// through n_IsCancelled.
	/// </summary>
	public virtual unsafe bool IsCancelled {
		[Register ("isCancelled", "()Z", "GetIsCancelledHandler")] get {
			// The key is the Java method name, a dot, then its JNI descriptor; "()Z" means no
			// arguments and a boolean result, and _members resolves the method ID for it on first
			// use and reuses it afterwards.
			const string __id = "isCancelled.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	/// <summary>
	/// Cached delegate for isDone callbacks, filled lazily by GetIsDoneHandler in the same way as
	/// the isCancelled one.
	/// </summary>
	static Delegate? cb_isDone_IsDone_Z;
#pragma warning disable 0169
	/// <summary>
	/// Looked up by name from the Register attribute on IsDone; the static field keeps the delegate
	/// alive for as long as Java may call it.
	/// </summary>
	static Delegate GetIsDoneHandler ()
	{
		if (cb_isDone_IsDone_Z is null)
			cb_isDone_IsDone_Z = new _JniMarshal_PP_B (n_IsDone);
		return cb_isDone_IsDone_Z;
	}

	/// <summary>
	/// Java-to-managed path for isDone: resolves the peer, reads the virtual IsDone and converts
	/// the result to a JNI byte.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static sbyte n_IsDone (IntPtr jnienv, IntPtr native__this)
	{
		// Failure to enter the marshal scope yields 0, read by Java as false.
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			// DoNotTransfer again, because the this reference belongs to the JNI frame of the
			// incoming call.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.IsDone;
			// Same 1/0 encoding of the boolean as n_IsCancelled.
			return __ret ? (sbyte) 1 : (sbyte) 0;
		} catch (global::System.Exception __e) {
			// The exception is rethrown on the Java side rather than left to cross the native
			// boundary.
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			// Closes the marshal scope on every exit path.
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	/// <summary>
	/// Satisfies IFuture.IsDone with the same virtual dispatch rule as IsCancelled.
	/// </summary>
	public virtual unsafe bool IsDone {
		[Register ("isDone", "()Z", "GetIsDoneHandler")] get {
			// Descriptor "()Z": no arguments, boolean result.
			const string __id = "isDone.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=0]"
	[Register ("a", "()V", "")]
	public unsafe void CleanStack ()
	{
		// U declares several Java methods named "a"; only the descriptor "()V" (no arguments, no
		// result) selects this one, so changing the descriptor rebinds the call to a different
		// overload.
		const string __id = "a.()V";
		try {
			// Nonvirtual: U's own implementation runs even when the Java object belongs to a
			// subclass that overrides it.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("a", "(Z)Ljava/lang/Object;", "")]
	public unsafe global::Java.Lang.Object? WaitingGet (bool p0)
	{
		// Descriptor "(Z)Ljava/lang/Object;": one boolean argument and an Object result.
		const string __id = "a.(Z)Ljava/lang/Object;";
		// One slot lives only for this call; stack allocation avoids a heap array on each
		// invocation.
		var __args = stackalloc JniArgumentValue [1];
		// A primitive argument carries no handle, which is why the finally block below has nothing
		// to keep alive.
		__args [0] = new JniArgumentValue (p0);
		try {
			// Nonvirtual call of U's own method for this descriptor.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The peer takes ownership of the returned local reference; there is no null-forgiving
			// operator here, so a Java null result becomes a C# null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to the one-argument "a" overload that takes an R0 and returns
	/// a U.
	/// </summary>
	static Delegate? cb_a_A_Lcom_miralia_sdk_R0__Lcom_miralia_sdk_U_;
#pragma warning disable 0169
	/// <summary>
	/// Named in CompleteAsync's Register attribute; built once and retained so Java can keep
	/// calling it.
	/// </summary>
	static Delegate GetA_Lcom_miralia_sdk_R0_Handler ()
	{
		if (cb_a_A_Lcom_miralia_sdk_R0__Lcom_miralia_sdk_U_ is null)
			cb_a_A_Lcom_miralia_sdk_R0__Lcom_miralia_sdk_U_ = new _JniMarshal_PPL_L (n_A_Lcom_miralia_sdk_R0_);
		return cb_a_A_Lcom_miralia_sdk_R0__Lcom_miralia_sdk_U_;
	}

	/// <summary>
	/// Java-to-managed path for the R0 overload: wraps both references and dispatches to the
	/// virtual CompleteAsync so a C# override receives the call.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_A_Lcom_miralia_sdk_R0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// Returning IntPtr.Zero here hands Java a null result.
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference also belongs to the incoming JNI frame, so it is wrapped
			// without taking ownership.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.IValueSupplier> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.CompleteAsync (p0);
			// Gives Java a fresh local reference to the managed result, IntPtr.Zero when the
			// result is null.
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			// Exceptions become Java exceptions, and the IntPtr.Zero return is then ignored by
			// Java.
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.miralia.sdk.R0']]"
	[Register ("a", "(Lcom/miralia/sdk/R0;)Lcom/miralia/sdk/U;", "GetA_Lcom_miralia_sdk_R0_Handler")]
	public virtual unsafe global::Com.Miralia.Sdk.AdContent CompleteAsync (global::Com.Miralia.Sdk.IValueSupplier? p0)
	{
		// Descriptor "(Lcom/miralia/sdk/R0;)Lcom/miralia/sdk/U;" selects the "a" overload taking
		// one R0 and returning a U.
		const string __id = "a.(Lcom/miralia/sdk/R0;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [1];
		// The cast to Java.Lang.Object reaches the JNI handle; an IValueSupplier that is not a
		// Java.Lang.Object subclass makes this cast throw InvalidCastException before any Java
		// call, and null is sent as a Java null.
		__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Virtual dispatch, so a Java subclass override or a managed override reached through
			// n_A_Lcom_miralia_sdk_R0_ runs instead of U's code.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef lets the returned peer own and release the local reference Java
			// produced.
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Keeps p0 reachable until the JNI call has returned, so its Java reference cannot be
			// released by finalization while Java is still using the handle.
			GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to the two-argument "a" overload taking an R0 and an
	/// Executor.
	/// </summary>
	static Delegate? cb_a_A_Lcom_miralia_sdk_R0_Ljava_util_concurrent_Executor__Lcom_miralia_sdk_U_;
#pragma warning disable 0169
	/// <summary>
	/// Named by the Register attribute on the two-argument CompleteAsync and built only once.
	/// </summary>
	static Delegate GetA_Lcom_miralia_sdk_R0_Ljava_util_concurrent_Executor_Handler ()
	{
		if (cb_a_A_Lcom_miralia_sdk_R0_Ljava_util_concurrent_Executor__Lcom_miralia_sdk_U_ is null)
			cb_a_A_Lcom_miralia_sdk_R0_Ljava_util_concurrent_Executor__Lcom_miralia_sdk_U_ = new _JniMarshal_PPLL_L (n_A_Lcom_miralia_sdk_R0_Ljava_util_concurrent_Executor_);
		return cb_a_A_Lcom_miralia_sdk_R0_Ljava_util_concurrent_Executor__Lcom_miralia_sdk_U_;
	}

	/// <summary>
	/// Wraps the receiver and both arguments, then calls the virtual two-argument CompleteAsync.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_A_Lcom_miralia_sdk_R0_Ljava_util_concurrent_Executor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.IValueSupplier> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The Executor argument is wrapped as an IExecutor interface peer, again without
			// taking ownership.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.CompleteAsync (p0, p1);
			// Fresh local reference for Java; null maps to IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='com.miralia.sdk.R0'] and parameter[2][@type='java.util.concurrent.Executor']]"
	[Register ("a", "(Lcom/miralia/sdk/R0;Ljava/util/concurrent/Executor;)Lcom/miralia/sdk/U;", "GetA_Lcom_miralia_sdk_R0_Ljava_util_concurrent_Executor_Handler")]
	public virtual unsafe global::Com.Miralia.Sdk.AdContent CompleteAsync (global::Com.Miralia.Sdk.IValueSupplier? p0, global::Java.Util.Concurrent.IExecutor? p1)
	{
		// Descriptor: an R0 then an Executor, returning a U.
		const string __id = "a.(Lcom/miralia/sdk/R0;Ljava/util/concurrent/Executor;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [2];
		// Same cast rule as the one-argument overload: p0 must be a Java.Lang.Object at run time,
		// and null becomes a Java null.
		__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// p1 follows the same rule; a null executor reaches Java as null.
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Virtual dispatch, as in the one-argument CompleteAsync.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Both arguments are kept alive until Java has finished with their handles.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=3 and parameter[1][@type='com.miralia.sdk.U'] and parameter[2][@type='com.miralia.sdk.U'] and parameter[3][@type='int']]"
	[Register ("a", "(Lcom/miralia/sdk/U;Lcom/miralia/sdk/U;I)Lcom/miralia/sdk/U;", "")]
	public unsafe global::Com.Miralia.Sdk.AdContent PostFire (global::Com.Miralia.Sdk.AdContent p0, global::Com.Miralia.Sdk.AdContent p1, int p2)
	{
		// Descriptor "(Lcom/miralia/sdk/U;Lcom/miralia/sdk/U;I)Lcom/miralia/sdk/U;": two U objects
		// and an int, returning a U.
		const string __id = "a.(Lcom/miralia/sdk/U;Lcom/miralia/sdk/U;I)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		// For PostFire(x, y, 3) the array holds x's handle, y's handle and the jint 3, in that
		// order, matching the descriptor.
		__args [2] = new JniArgumentValue (p2);
		try {
			// Nonvirtual: no handler is registered, so subclass overrides of this overload are
			// bypassed.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Only the two object arguments need keeping alive; the int is copied by value into
			// the array.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='com.miralia.sdk.U'] and parameter[2][@type='int']]"
	[Register ("a", "(Lcom/miralia/sdk/U;I)Lcom/miralia/sdk/U;", "")]
	public unsafe global::Com.Miralia.Sdk.AdContent PostFire (global::Com.Miralia.Sdk.AdContent p0, int p1)
	{
		// Descriptor "(Lcom/miralia/sdk/U;I)Lcom/miralia/sdk/U;": one U and an int, returning a U.
		const string __id = "a.(Lcom/miralia/sdk/U;I)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1);
		try {
			// Nonvirtual call of U's implementation.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.miralia.sdk.U[]']]"
	[Register ("a", "([Lcom/miralia/sdk/U;)Lcom/miralia/sdk/U;", "")]
	public static unsafe global::Com.Miralia.Sdk.AdContent AllOf (params global::Com.Miralia.Sdk.AdContent[] p0)
	{
		// Static overload of "a" taking a U array; through params, AllOf() with no arguments sends
		// an empty Java array.
		const string __id = "a.([Lcom/miralia/sdk/U;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [1];
		// Builds a new Java U[] of the same length whose slots hold the elements' handles; three
		// managed elements give a Java array of length 3.
		var native_p0 = JNIEnv.NewArray (p0);
		__args [0] = new JniArgumentValue (native_p0);
		try {
			// Static call on the class, so no instance and no virtual dispatch are involved.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// After the call the Java array's slots are copied back into p0, so any element Java
			// replaced shows up in the caller's array; a null p0 has nothing to copy into and
			// nothing to delete.
			if (p0 is not null) {
				JNIEnv.CopyArray (native_p0, p0);
				// Deletes the array's local reference at once instead of leaving it until the JNI
				// frame ends.
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Keeps the managed array and its elements alive until after the copy-back.
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=3 and parameter[1][@type='com.miralia.sdk.U[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("a", "([Lcom/miralia/sdk/U;II)Lcom/miralia/sdk/U;", "")]
	public static unsafe global::Com.Miralia.Sdk.AdContent AndTree (global::Com.Miralia.Sdk.AdContent[] p0, int p1, int p2)
	{
		// Descriptor: a U array and two ints, returning a U; the array is marshalled the same way
		// as in AllOf.
		const string __id = "a.([Lcom/miralia/sdk/U;II)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [3];
		// New Java array filled from p0, one slot per element.
		var native_p0 = JNIEnv.NewArray (p0);
		__args [0] = new JniArgumentValue (native_p0);
		// The two ints are passed as jint values in argument order after the array.
		__args [1] = new JniArgumentValue (p1);
		__args [2] = new JniArgumentValue (p2);
		try {
			// Static call; no instance is involved.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Copies Java-side changes back into p0 and frees the array reference, only when p0 is
			// not null.
			if (p0 is not null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to the "a" overload taking a W and returning a U.
	/// </summary>
	static Delegate? cb_a_A_Lcom_miralia_sdk_W__Lcom_miralia_sdk_U_;
#pragma warning disable 0169
	/// <summary>
	/// Named in ThenAccept's Register attribute and created once.
	/// </summary>
	static Delegate GetA_Lcom_miralia_sdk_W_Handler ()
	{
		if (cb_a_A_Lcom_miralia_sdk_W__Lcom_miralia_sdk_U_ is null)
			cb_a_A_Lcom_miralia_sdk_W__Lcom_miralia_sdk_U_ = new _JniMarshal_PPL_L (n_A_Lcom_miralia_sdk_W_);
		return cb_a_A_Lcom_miralia_sdk_W__Lcom_miralia_sdk_U_;
	}

	/// <summary>
	/// Java-to-managed path: wraps the W argument as an IObjectConsumer and calls the virtual
	/// ThenAccept.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_A_Lcom_miralia_sdk_W_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The consumer reference belongs to the incoming frame, so it is wrapped with
			// DoNotTransfer.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.IObjectConsumer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.ThenAccept (p0);
			// Result returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.miralia.sdk.W']]"
	[Register ("a", "(Lcom/miralia/sdk/W;)Lcom/miralia/sdk/U;", "GetA_Lcom_miralia_sdk_W_Handler")]
	public virtual unsafe global::Com.Miralia.Sdk.AdContent ThenAccept (global::Com.Miralia.Sdk.IObjectConsumer? p0)
	{
		// Descriptor "(Lcom/miralia/sdk/W;)Lcom/miralia/sdk/U;": one W, returning a U.
		const string __id = "a.(Lcom/miralia/sdk/W;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [1];
		// An IObjectConsumer that is not a Java.Lang.Object makes this cast throw; null becomes a
		// Java null.
		__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Virtual dispatch, so overrides in subclasses run.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[Register ("a", "(Ljava/lang/Object;)Z", "")]
	public unsafe bool CompleteValue (global::Java.Lang.Object? p0)
	{
		// Descriptor "(Ljava/lang/Object;)Z": one Object, boolean result, returned unchanged to
		// the caller.
		const string __id = "a.(Ljava/lang/Object;)Z";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Nonvirtual: U's own implementation answers even on a subclass.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.util.concurrent.Executor'] and parameter[3][@type='com.miralia.sdk.W']]"
	[Register ("a", "(Ljava/lang/Object;Ljava/util/concurrent/Executor;Lcom/miralia/sdk/W;)Lcom/miralia/sdk/U;", "")]
	public unsafe global::Com.Miralia.Sdk.AdContent AcceptNow (global::Java.Lang.Object? p0, global::Java.Util.Concurrent.IExecutor? p1, global::Com.Miralia.Sdk.IObjectConsumer? p2)
	{
		// Descriptor: an Object, an Executor and a W, returning a U; each argument may be null and
		// then reaches Java as null.
		const string __id = "a.(Ljava/lang/Object;Ljava/util/concurrent/Executor;Lcom/miralia/sdk/W;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		__args [2] = new JniArgumentValue (p2 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
		try {
			// Nonvirtual call; the three handles are used in declaration order.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// All three object arguments stay reachable until the call returns.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.util.concurrent.Executor'] and parameter[3][@type='java.lang.Runnable']]"
	[Register ("a", "(Ljava/lang/Object;Ljava/util/concurrent/Executor;Ljava/lang/Runnable;)Lcom/miralia/sdk/U;", "")]
	public unsafe global::Com.Miralia.Sdk.AdContent RunNow (global::Java.Lang.Object? p0, global::Java.Util.Concurrent.IExecutor? p1, global::Java.Lang.IRunnable? p2)
	{
		// Same shape as AcceptNow, except the third argument is a Runnable instead of a W.
		const string __id = "a.(Ljava/lang/Object;Ljava/util/concurrent/Executor;Ljava/lang/Runnable;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		__args [2] = new JniArgumentValue (p2 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
		try {
			// Nonvirtual call of U's implementation.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
	[Register ("a", "(Ljava/lang/Runnable;)Lcom/miralia/sdk/U;", "")]
	public static unsafe global::Com.Miralia.Sdk.AdContent RunAsync (global::Java.Lang.IRunnable? p0)
	{
		// Static overload of "a" with one Runnable, returning a U.
		const string __id = "a.(Ljava/lang/Runnable;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Static call; the returned U is wrapped in a peer that owns its local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='java.util.concurrent.Executor']]"
	[Register ("a", "(Ljava/lang/Runnable;Ljava/util/concurrent/Executor;)Lcom/miralia/sdk/U;", "")]
	public static unsafe global::Com.Miralia.Sdk.AdContent RunAsync (global::Java.Lang.IRunnable? p0, global::Java.Util.Concurrent.IExecutor? p1)
	{
		// Static overload taking a Runnable and an Executor; the descriptor distinguishes it from
		// the one-argument form.
		const string __id = "a.(Ljava/lang/Runnable;Ljava/util/concurrent/Executor;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Static call with both handles in argument order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
	[Register ("a", "(Ljava/lang/Throwable;)Z", "")]
	public unsafe bool CompleteThrowable (global::Java.Lang.Throwable? p0)
	{
		// Descriptor "(Ljava/lang/Throwable;)Z": one Throwable, boolean result.
		const string __id = "a.(Ljava/lang/Throwable;)Z";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Nonvirtual call; the boolean comes straight back from Java.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.Object']]"
	[Register ("a", "(Ljava/lang/Throwable;Ljava/lang/Object;)Z", "")]
	public unsafe bool CompleteThrowable (global::Java.Lang.Throwable? p0, global::Java.Lang.Object? p1)
	{
		// Two-argument form: a Throwable then an Object, boolean result.
		const string __id = "a.(Ljava/lang/Throwable;Ljava/lang/Object;)Z";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Nonvirtual call of U's implementation.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.util.concurrent.Executor']]"
	[Register ("a", "(Ljava/util/concurrent/Executor;)Ljava/util/concurrent/Executor;", "")]
	public static unsafe global::Java.Util.Concurrent.IExecutor ScreenExecutor (global::Java.Util.Concurrent.IExecutor? p0)
	{
		// Static method taking and returning an Executor.
		const string __id = "a.(Ljava/util/concurrent/Executor;)Ljava/util/concurrent/Executor;";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Whatever Java object is returned is wrapped as an IExecutor interface peer that owns
			// the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.util.concurrent.Executor'] and parameter[2][@type='com.miralia.sdk.R0']]"
	[Register ("a", "(Ljava/util/concurrent/Executor;Lcom/miralia/sdk/R0;)Lcom/miralia/sdk/U;", "")]
	public static unsafe global::Com.Miralia.Sdk.AdContent SupplyAsyncStage (global::Java.Util.Concurrent.IExecutor? p0, global::Com.Miralia.Sdk.IValueSupplier? p1)
	{
		// Static overload taking an Executor then an R0 and returning a U; argument order here is
		// the reverse of the two-argument CompleteAsync.
		const string __id = "a.(Ljava/util/concurrent/Executor;Lcom/miralia/sdk/R0;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Static call; no receiver handle is passed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.util.concurrent.Executor'] and parameter[2][@type='com.miralia.sdk.W']]"
	[Register ("a", "(Ljava/util/concurrent/Executor;Lcom/miralia/sdk/W;)Lcom/miralia/sdk/U;", "")]
	public unsafe global::Com.Miralia.Sdk.AdContent ThenAcceptStage (global::Java.Util.Concurrent.IExecutor? p0, global::Com.Miralia.Sdk.IObjectConsumer? p1)
	{
		// Instance overload taking an Executor then a W; unlike ThenAccept, it has no handler, so
		// it cannot be overridden from C#.
		const string __id = "a.(Ljava/util/concurrent/Executor;Lcom/miralia/sdk/W;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Nonvirtual call of U's implementation.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.util.concurrent.Executor'] and parameter[2][@type='java.lang.Runnable']]"
	[Register ("a", "(Ljava/util/concurrent/Executor;Ljava/lang/Runnable;)Lcom/miralia/sdk/U;", "")]
	public static unsafe global::Com.Miralia.Sdk.AdContent RunAsyncStage (global::Java.Util.Concurrent.IExecutor? p0, global::Java.Lang.IRunnable? p1)
	{
		// Static overload taking an Executor then a Runnable, returning a U.
		const string __id = "a.(Ljava/util/concurrent/Executor;Ljava/lang/Runnable;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Static call with the executor handle first, matching the descriptor.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("a", "(J)Ljava/lang/Object;", "")]
	public unsafe global::Java.Lang.Object? TimedGet (long p0)
	{
		// Descriptor "(J)Ljava/lang/Object;": one long (J) and an Object result.
		const string __id = "a.(J)Ljava/lang/Object;";
		var __args = stackalloc JniArgumentValue [1];
		// The long is passed by value as a jlong, so nothing needs keeping alive.
		__args [0] = new JniArgumentValue (p0);
		try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// No null-forgiving operator: a Java null result comes back as a C# null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
	[Register ("a", "(JLjava/util/concurrent/TimeUnit;)Ljava/util/concurrent/Executor;", "")]
	public static unsafe global::Java.Util.Concurrent.IExecutor DelayedExecutor (long p0, global::Java.Util.Concurrent.TimeUnit? p1)
	{
		// Static method taking a long and a TimeUnit, returning an Executor.
		const string __id = "a.(JLjava/util/concurrent/TimeUnit;)Ljava/util/concurrent/Executor;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0);
		// The TimeUnit peer is cast to Java.Lang.Object for its handle; null is sent as a Java
		// null.
		__args [1] = new JniArgumentValue ((global::Java.Lang.Object?) p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// The returned Java object is wrapped as an IExecutor that owns its local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Only the TimeUnit needs keeping alive; the long was copied into the argument array.
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='b' and count(parameter)=0]"
	[Register ("b", "()Z", "")]
	public unsafe bool TryPushStack ()
	{
		// Descriptor "b.()Z": a method named "b" with no arguments and a boolean result, unrelated
		// to the "a" overloads.
		const string __id = "b.()Z";
		try {
			// Nonvirtual call of U's implementation.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='b' and count(parameter)=1 and parameter[1][@type='com.miralia.sdk.R0']]"
	[Register ("b", "(Lcom/miralia/sdk/R0;)Lcom/miralia/sdk/U;", "")]
	public static unsafe global::Com.Miralia.Sdk.AdContent SupplyAsync (global::Com.Miralia.Sdk.IValueSupplier? p0)
	{
		// Static "b" overload taking an R0 and returning a U.
		const string __id = "b.(Lcom/miralia/sdk/R0;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Static call; the result peer takes ownership of the returned reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[Register ("b", "(Ljava/lang/Object;)Ljava/lang/Object;", "")]
	public unsafe global::Java.Lang.Object? EncodeValue (global::Java.Lang.Object? p0)
	{
		// Instance "b" overload taking an Object and returning an Object; a null argument is sent
		// as a Java null.
		const string __id = "b.(Ljava/lang/Object;)Ljava/lang/Object;";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Nonvirtual; the result may be null because GetObject is not followed by a
			// null-forgiving operator.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to "b" with a Runnable argument.
	/// </summary>
	static Delegate? cb_b_B_Ljava_lang_Runnable__Lcom_miralia_sdk_U_;
#pragma warning disable 0169
	/// <summary>
	/// Named by ThenRun's Register attribute and created once.
	/// </summary>
	static Delegate GetB_Ljava_lang_Runnable_Handler ()
	{
		if (cb_b_B_Ljava_lang_Runnable__Lcom_miralia_sdk_U_ is null)
			cb_b_B_Ljava_lang_Runnable__Lcom_miralia_sdk_U_ = new _JniMarshal_PPL_L (n_B_Ljava_lang_Runnable_);
		return cb_b_B_Ljava_lang_Runnable__Lcom_miralia_sdk_U_;
	}

	/// <summary>
	/// Java-to-managed path: wraps the Runnable and calls the virtual ThenRun.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_B_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Runnable reference is wrapped as an IRunnable without taking ownership.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.ThenRun (p0);
			// Result returned to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
	[Register ("b", "(Ljava/lang/Runnable;)Lcom/miralia/sdk/U;", "GetB_Ljava_lang_Runnable_Handler")]
	public virtual unsafe global::Com.Miralia.Sdk.AdContent ThenRun (global::Java.Lang.IRunnable? p0)
	{
		// Descriptor "(Ljava/lang/Runnable;)Lcom/miralia/sdk/U;": one Runnable, returning a U.
		const string __id = "b.(Ljava/lang/Runnable;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Virtual dispatch, so overrides in Java or managed subclasses run.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='b' and count(parameter)=2 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.Object']]"
	[Register ("b", "(Ljava/lang/Throwable;Ljava/lang/Object;)Ljava/lang/Object;", "")]
	public static unsafe global::Java.Lang.Object? EncodeThrowable (global::Java.Lang.Throwable? p0, global::Java.Lang.Object? p1)
	{
		// Static "b" overload taking a Throwable and an Object and returning an Object.
		const string __id = "b.(Ljava/lang/Throwable;Ljava/lang/Object;)Ljava/lang/Object;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Static call; a Java null result becomes a C# null.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='b' and count(parameter)=2 and parameter[1][@type='java.util.concurrent.Executor'] and parameter[2][@type='java.lang.Runnable']]"
	[Register ("b", "(Ljava/util/concurrent/Executor;Ljava/lang/Runnable;)Lcom/miralia/sdk/U;", "")]
	public unsafe global::Com.Miralia.Sdk.AdContent ThenRunStage (global::Java.Util.Concurrent.IExecutor? p0, global::Java.Lang.IRunnable? p1)
	{
		// Instance "b" overload taking an Executor then a Runnable; it has no handler and so
		// cannot be overridden from C#.
		const string __id = "b.(Ljava/util/concurrent/Executor;Ljava/lang/Runnable;)Lcom/miralia/sdk/U;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Nonvirtual call of U's implementation.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to "c" with no arguments.
	/// </summary>
	static Delegate? cb_c_C_Ljava_util_concurrent_Executor_;
#pragma warning disable 0169
	/// <summary>
	/// Named by DefaultExecutor's Register attribute and created once.
	/// </summary>
	static Delegate GetCHandler ()
	{
		if (cb_c_C_Ljava_util_concurrent_Executor_ is null)
			cb_c_C_Ljava_util_concurrent_Executor_ = new _JniMarshal_PP_L (n_C);
		return cb_c_C_Ljava_util_concurrent_Executor_;
	}

	/// <summary>
	/// Java-to-managed path: calls the virtual DefaultExecutor and returns its result to Java.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.DefaultExecutor ();
			// The IExecutor result is handed back as a fresh local reference, IntPtr.Zero when
			// null.
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='c' and count(parameter)=0]"
	[Register ("c", "()Ljava/util/concurrent/Executor;", "GetCHandler")]
	public virtual unsafe global::Java.Util.Concurrent.IExecutor DefaultExecutor ()
	{
		// Descriptor "()Ljava/util/concurrent/Executor;": no arguments, an Executor result.
		const string __id = "c.()Ljava/util/concurrent/Executor;";
		try {
			// Virtual dispatch, so a subclass can supply a different executor.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='c' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[Register ("c", "(Ljava/lang/Object;)Z", "")]
	public unsafe bool Complete (global::Java.Lang.Object? p0)
	{
		// The one-argument "c" overload: takes an Object and returns a boolean.
		const string __id = "c.(Ljava/lang/Object;)Z";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Nonvirtual call; the boolean is returned as Java produced it.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to cancel(boolean).
	/// </summary>
	static Delegate? cb_cancel_Cancel_Z_Z;
#pragma warning disable 0169
	/// <summary>
	/// Named by Cancel's Register attribute and created once.
	/// </summary>
	static Delegate GetCancel_ZHandler ()
	{
		if (cb_cancel_Cancel_Z_Z is null)
			cb_cancel_Cancel_Z_Z = new _JniMarshal_PPB_B (n_Cancel_Z);
		return cb_cancel_Cancel_Z_Z;
	}

	/// <summary>
	/// Java-to-managed path for cancel: decodes the boolean argument and calls the virtual Cancel.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static sbyte n_Cancel_Z (IntPtr jnienv, IntPtr native__this, sbyte native_p0)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Any nonzero byte counts as true, so 1 and, say, 2 both become true; only 0 becomes
			// false.
			var p0 = native_p0 != 0;
			var __ret = __this.Cancel (p0);
			// The result goes back to Java encoded as 1 or 0.
			return __ret ? (sbyte) 1 : (sbyte) 0;
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("cancel", "(Z)Z", "GetCancel_ZHandler")]
	public virtual unsafe bool Cancel (bool p0)
	{
		// Descriptor "cancel.(Z)Z": the Future method taking a boolean and returning a boolean,
		// which is what lets this member satisfy IFuture.Cancel.
		const string __id = "cancel.(Z)Z";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		try {
			// Virtual dispatch, so overrides of cancel on subclasses are honoured.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to "d" with no arguments.
	/// </summary>
	static Delegate? cb_d_D_Z;
#pragma warning disable 0169
	/// <summary>
	/// Named by IsCompletedExceptionally's Register attribute and created once.
	/// </summary>
	static Delegate GetDHandler ()
	{
		if (cb_d_D_Z is null)
			cb_d_D_Z = new _JniMarshal_PP_B (n_D);
		return cb_d_D_Z;
	}

	/// <summary>
	/// Java-to-managed path: calls the virtual IsCompletedExceptionally and encodes the answer as 1
	/// or 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static sbyte n_D (IntPtr jnienv, IntPtr native__this)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.IsCompletedExceptionally ();
			return __ret ? (sbyte) 1 : (sbyte) 0;
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='d' and count(parameter)=0]"
	[Register ("d", "()Z", "GetDHandler")]
	public virtual unsafe bool IsCompletedExceptionally ()
	{
		// Descriptor "d.()Z": no arguments, boolean result.
		const string __id = "d.()Z";
		try {
			// Virtual dispatch, so a subclass override answers.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='d' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[Register ("d", "(Ljava/lang/Object;)Ljava/lang/Object;", "")]
	public static unsafe global::Java.Lang.Object? ReportJoin (global::Java.Lang.Object? p0)
	{
		// Static "d" overload taking an Object and returning an Object; the instance method of the
		// same Java name is a separate member chosen by descriptor.
		const string __id = "d.(Ljava/lang/Object;)Ljava/lang/Object;";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Static call; a Java null result becomes a C# null.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to "e" with no arguments.
	/// </summary>
	static Delegate? cb_e_E_Ljava_lang_Object_;
#pragma warning disable 0169
	/// <summary>
	/// Named by Join's Register attribute and created once.
	/// </summary>
	static Delegate GetEHandler ()
	{
		if (cb_e_E_Ljava_lang_Object_ is null)
			cb_e_E_Ljava_lang_Object_ = new _JniMarshal_PP_L (n_E);
		return cb_e_E_Ljava_lang_Object_;
	}

	/// <summary>
	/// Java-to-managed path: calls the virtual Join and returns its result as a local reference.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_E (IntPtr jnienv, IntPtr native__this)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Join ();
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='e' and count(parameter)=0]"
	[Register ("e", "()Ljava/lang/Object;", "GetEHandler")]
	public virtual unsafe global::Java.Lang.Object? Join ()
	{
		// Descriptor "e.()Ljava/lang/Object;": no arguments, an Object result that may be null.
		const string __id = "e.()Ljava/lang/Object;";
		try {
			// Virtual dispatch, so subclass overrides run.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='e' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[Register ("e", "(Ljava/lang/Object;)Ljava/lang/Object;", "")]
	public static unsafe global::Java.Lang.Object? ReportGet (global::Java.Lang.Object? p0)
	{
		// Static "e" overload taking and returning an Object; distinct from the instance Join by
		// descriptor.
		const string __id = "e.(Ljava/lang/Object;)Ljava/lang/Object;";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		try {
			// Static call; a null result is passed through as null.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to "f" with no arguments.
	/// </summary>
	static Delegate? cb_f_F_Lcom_miralia_sdk_U_;
#pragma warning disable 0169
	/// <summary>
	/// Named by Copy's Register attribute and created once.
	/// </summary>
	static Delegate GetFHandler ()
	{
		if (cb_f_F_Lcom_miralia_sdk_U_ is null)
			cb_f_F_Lcom_miralia_sdk_U_ = new _JniMarshal_PP_L (n_F);
		return cb_f_F_Lcom_miralia_sdk_U_;
	}

	/// <summary>
	/// Java-to-managed path: calls the virtual Copy and returns the resulting U to Java.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_F (IntPtr jnienv, IntPtr native__this)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Copy ();
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='f' and count(parameter)=0]"
	[Register ("f", "()Lcom/miralia/sdk/U;", "GetFHandler")]
	public virtual unsafe global::Com.Miralia.Sdk.AdContent Copy ()
	{
		// Descriptor "f.()Lcom/miralia/sdk/U;": no arguments, a U result.
		const string __id = "f.()Lcom/miralia/sdk/U;";
		try {
			// Virtual dispatch; the returned U gets its own peer owning the local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='g' and count(parameter)=0]"
	[Register ("g", "()V", "")]
	public unsafe void PostComplete ()
	{
		// Descriptor "g.()V": no arguments, no result.
		const string __id = "g.()V";
		try {
			// Nonvirtual call of U's implementation; nothing is returned.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to get() with no arguments.
	/// </summary>
	static Delegate? cb_get_Get_Ljava_lang_Object_;
#pragma warning disable 0169
	/// <summary>
	/// Named by Get's Register attribute and created once.
	/// </summary>
	static Delegate GetGetHandler ()
	{
		if (cb_get_Get_Ljava_lang_Object_ is null)
			cb_get_Get_Ljava_lang_Object_ = new _JniMarshal_PP_L (n_Get);
		return cb_get_Get_Ljava_lang_Object_;
	}

	/// <summary>
	/// Java-to-managed path for get(): calls the virtual Get and returns the value as a local
	/// reference.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Get ();
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='get' and count(parameter)=0]"
	[Register ("get", "()Ljava/lang/Object;", "GetGetHandler")]
	public virtual unsafe global::Java.Lang.Object? Get ()
	{
		// Descriptor "get.()Ljava/lang/Object;": the no-argument Future get, which lets this
		// member satisfy IFuture.Get.
		const string __id = "get.()Ljava/lang/Object;";
		try {
			// Virtual dispatch; a Java null result becomes a C# null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to get(long, TimeUnit).
	/// </summary>
	static Delegate? cb_get_Get_JLjava_util_concurrent_TimeUnit__Ljava_lang_Object_;
#pragma warning disable 0169
	/// <summary>
	/// Named by the two-argument Get's Register attribute and created once.
	/// </summary>
	static Delegate GetGet_JLjava_util_concurrent_TimeUnit_Handler ()
	{
		if (cb_get_Get_JLjava_util_concurrent_TimeUnit__Ljava_lang_Object_ is null)
			cb_get_Get_JLjava_util_concurrent_TimeUnit__Ljava_lang_Object_ = new _JniMarshal_PPJL_L (n_Get_JLjava_util_concurrent_TimeUnit_);
		return cb_get_Get_JLjava_util_concurrent_TimeUnit__Ljava_lang_Object_;
	}

	/// <summary>
	/// Java-to-managed path: the long arrives already as a C# long, and only the TimeUnit needs
	/// wrapping.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_Get_JLjava_util_concurrent_TimeUnit_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdContent?> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The TimeUnit reference belongs to the incoming frame, so it is wrapped with
			// DoNotTransfer.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.TimeUnit> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Get (p0, p1);
			// Result returned to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='U']/method[@name='get' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
	[Register ("get", "(JLjava/util/concurrent/TimeUnit;)Ljava/lang/Object;", "GetGet_JLjava_util_concurrent_TimeUnit_Handler")]
	public virtual unsafe global::Java.Lang.Object? Get (long p0, global::Java.Util.Concurrent.TimeUnit? p1)
	{
		// Descriptor "get.(JLjava/util/concurrent/TimeUnit;)Ljava/lang/Object;": a long and a
		// TimeUnit, an Object result.
		const string __id = "get.(JLjava/util/concurrent/TimeUnit;)Ljava/lang/Object;";
		var __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0);
		// A null TimeUnit is sent to Java as null; otherwise its handle is used.
		__args [1] = new JniArgumentValue ((global::Java.Lang.Object?) p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		try {
			// Virtual dispatch, so subclass overrides of the timed get run.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Only the TimeUnit needs keeping alive; the long was copied.
			GC.KeepAlive (p1);
		}
	}

	/// <summary>
	/// Reads the Java static long field "h" ("h.J", J meaning long) on every access; nothing is
	/// cached, and no setter is exposed.
	/// </summary>
	[Register ("h")]
	public static long SpinLimit {
		get => _members.StaticFields.GetInt64Value ("h.J");
	}

	/// <summary>
	/// Reads the Java static long field "i" on every access, in the same way as SpinLimit.
	/// </summary>
	[Register ("i")]
	public static long TimeoutLimit {
		get => _members.StaticFields.GetInt64Value ("i.J");
	}

	/// <summary>
	/// The one member table all bindings share: it ties the Java class name com/miralia/sdk/U to
	/// AdContent, so that name must match the Java class exactly or every lookup through it would
	/// resolve against the wrong class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/U", typeof (AdContent));
	/// <summary>
	/// AdContent lists IJavaPeerable again in its own base list, so these explicit members pass
	/// each interface call straight to the Java.Lang.Object base implementation.
	/// </summary>
	int Java.Interop.IJavaPeerable.JniIdentityHashCode => base.JniIdentityHashCode;
	JniObjectReference Java.Interop.IJavaPeerable.PeerReference => base.PeerReference;
	void Java.Interop.IJavaPeerable.UnregisterFromRuntime () => base.UnregisterFromRuntime ();
}
