/*
 * Exposes the Java class Y0 to managed code, and lets managed subclasses implement its abstract
 * method. Calls from managed code to Java go through the static _members table, which finds each
 * JNI method by a "name.signature" key such as "a.()Z". Calls from Java come in through n_B_...,
 * which the runtime reaches through the handler named in LoadAd's Register attribute. That method
 * turns the raw JNI handles into wrappers and passes them to the managed LoadAd override. The
 * public constructor must attach a Java object before any instance call, because every instance
 * call passes this across JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

/// <summary>
/// Binds to the Java class com/miralia/sdk/Y0; DoNotGenerateAcw means no Android callable wrapper is
/// emitted, so the Java class must already exist at run time.
/// </summary>
[global::Android.Runtime.Register("com/miralia/sdk/Y0", DoNotGenerateAcw=true)]
public abstract class AdLoaderBase : global::JavaPeerBase
{
	/// <summary>
	/// Returns the JNI class handle that _members resolved from the Y0 class name, for code that
	/// needs the raw class rather than an instance.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Gives the runtime this type's member table, so base-class helpers resolve methods against Y0
	/// rather than against a base Java class.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType together mark Y0 as the Java class this binding stops at;
	/// the runtime compares an object's actual type with them to tell a plain wrapper from a
	/// managed subclass.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Built once for the type. The typeof argument is what ThresholdType reports, which is why
	/// AdLoaderBaseInvoker keeps its own table instead of sharing this one.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/Y0", typeof (AdLoaderBase));

	/// <summary>
	/// Wraps a Java reference that already exists; transfer decides whether the wrapper takes over
	/// the JNI reference it is handed.
	/// </summary>
	protected AdLoaderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe AdLoaderBase () : base (
		IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means a Java object is already attached, for example when the runtime
		// builds the managed peer of a Java-created object, so a second object is not created.
		if (Handle != IntPtr.Zero)
			return;

		// Passing GetType() lets a managed subclass get an instance of its own Java counterpart
		// instead of plain Y0; the ()V key selects the no-argument constructor.
		var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// TransferLocalRef gives the new local reference to the wrapper, and this has to happen
		// before FinishCreateInstance runs the Java constructor on this.
		SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Holding the delegate in a static field keeps it reachable for as long as native code may
	/// call through it.
	/// </summary>
	static Delegate? cb_b_B_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long__V;
#pragma warning disable 0169
	/// <summary>
	/// Named in LoadAd's Register attribute; it builds the delegate on the first request and
	/// returns that same instance afterwards.
	/// </summary>
	static Delegate GetB_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long_Handler ()
	{
		if (cb_b_B_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long__V == null)
			cb_b_B_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long__V = new _JniMarshal_PPLLLL_V (n_B_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long_);
		return cb_b_B_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long__V;
	}

	/// <summary>
	/// Entry point that Java reaches when b(...) is called on an object whose managed type
	/// overrides LoadAd.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_B_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
	{
		global::Java.Interop.JniTransition __envp;
		global::Java.Interop.JniRuntime? __r;
		// If the runtime cannot enter the marshal method, it returns before touching any handle.
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __r))
			return;
		try {
			// Every lookup uses DoNotTransfer because these JNI references belong to the Java
			// caller's frame; the ! treats the target object as non-null.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdLoaderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaCallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.LoadAd (p0, p1, p2, p3);
		} catch (global::System.Exception __e) {
			// A managed exception is handed to the runtime instead of being left to unwind through
			// the native JNI frame.
			__r.OnUserUnhandledException (ref __envp, __e);
		} finally {
			// Sits in finally, so the transition opened by BeginMarshalMethod is closed whether or
			// not LoadAd threw.
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}
#pragma warning restore 0169

	/// <summary>
	/// Abstract in Java: each loader subclass loads its own kind of ad; a Y0 made on the Java side
	/// is reached through AdLoaderBaseInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("b", "(Landroid/content/Context;Lorg/json/JSONObject;Lcom/miralia/sdk/MiraliaCallback;Ljava/lang/Long;)V", "GetB_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long_Handler")]
	public abstract void LoadAd (global::Android.Content.Context? p0, global::Org.Json.JSONObject? p1, global::Com.Miralia.Sdk.MiraliaCallback? p2, global::Java.Lang.Long? p3);

	/// <summary>
	/// Calls Java's a() directly on Y0's own implementation; it is not virtual in C#, so a managed
	/// subclass cannot override it.
	/// </summary>
	[global::Android.Runtime.Register ("a", "()Z", "")]
	public unsafe bool IsAdReady ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("a.()Z", this, null);
	}

	[global::Android.Runtime.Register ("a", "(Z)V", "")]
	public unsafe void SetEnabled (bool p0)
	{
		// Builds a one-slot argument array on the stack; the bool is sent as the JNI boolean that
		// the (Z)V signature expects.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.(Z)V", this, __args);
	}

}
