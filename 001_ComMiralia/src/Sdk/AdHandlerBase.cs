/*
 * Exposes the Java class com/miralia/sdk/N0 to C# as an abstract peer type, and every Java call
 * goes through the shared _members table keyed by "name.(signature)" strings. Calls run in two
 * directions. Outgoing wrappers pack their arguments into stackalloc'd JniArgumentValue arrays and
 * invoke Java, keeping object arguments alive with GC.KeepAlive until Java returns. Incoming calls
 * to the abstract members and to the virtual Run reach managed code through connector methods;
 * these build cached delegates around the n_ marshal methods, which recover the managed peer and
 * call the override. Every n_ method opens a transition with BeginMarshalMethod and closes it with
 * EndMarshalMethod in a finally block.
 */
using System;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

/// <summary>
/// Binds the Java class com/miralia/sdk/N0; DoNotGenerateAcw means no Java wrapper is emitted, so
/// managed subclasses must match its abstract methods by JNI signature.
/// </summary>
[global::Android.Runtime.Register("com/miralia/sdk/N0", DoNotGenerateAcw = true)]
public abstract class AdHandlerBase : global::Java.Lang.Object {
    /// <summary>
    /// Caches the Java class and the method IDs looked up by the id strings below. Each string must
    /// match the Java declaration exactly, because several Java methods share the name a or b and
    /// only the signature separates them: "a.()V" belongs to Start, while "a.(Ljava/lang/String;)V"
    /// belongs to StartWithName.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/N0", typeof (AdHandlerBase));

    /// <summary>
    /// Raw JNI handle of the bound Java class, read straight from _members for code in this
    /// assembly that needs the class reference.
    /// </summary>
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
    /// The runtime uses this constructor to wrap a Java object that already exists; transfer says
    /// whether the wrapper takes over the incoming reference.
    /// </summary>
    protected AdHandlerBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [Register (".ctor", "(Z)V", "")]
    public unsafe AdHandlerBase (bool p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero Handle means a Java instance is already attached to this peer, so the
        // constructor returns early rather than creating a second one.
        if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
            return;

        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (p0);
        // Passing the runtime type lets a managed subclass get its own Java counterpart. SetHandle
        // adopts the returned local reference before FinishCreateInstance runs the (Z)V
        // constructor, so the peer is already linked if that constructor calls back into
        // overridden methods.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", ((object) this).GetType (), __args);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
    }

    /// <summary>
    /// The third Register argument names the connector the runtime calls to get a delegate for a
    /// managed override. Java calls to a()V on such an object then travel through n_A into Start.
    /// </summary>
    [global::Android.Runtime.Register("a", "()V", "GetAHandler")]
    public abstract void Start();

    [global::Android.Runtime.Register("a", "(Landroid/content/Context;Lkotlin/jvm/functions/Function0;)V", "GetA_Landroid_content_Context_Lkotlin_jvm_functions_Function0_Handler")]
    public abstract void StartWithCallback(global::Android.Content.Context p0, global::Kotlin.Jvm.Functions.IFunction0 p1);

    [global::Android.Runtime.Register("a", "(Ljava/lang/String;)V", "GetA_Ljava_lang_String_Handler")]
    public abstract void StartWithName(string p0);

    [global::Android.Runtime.Register("c", "()Lcom/miralia/sdk/U;", "GetCHandler")]
    public abstract global::Com.Miralia.Sdk.AdContent GetContent();

    [global::Android.Runtime.Register("g", "()Lcom/miralia/sdk/U;", "GetGHandler")]
    public abstract global::Com.Miralia.Sdk.AdContent GetBanner();

    [global::Android.Runtime.Register("h", "()Z", "GetHHandler")]
    public abstract bool IsReady();

    /// <summary>
    /// The delegate is built on the first request and then reused; keeping it in a static field
    /// keeps it referenced while Java may still call through it.
    /// </summary>
    private static Delegate? cb_a_A_V;
    private static Delegate GetAHandler ()
      => cb_a_A_V ?? (cb_a_A_V = new _JniMarshal_PP_V(n_A));

    [DebuggerDisableUserUnhandledExceptions]
    private static void n_A (IntPtr jnienv, IntPtr native__this)
    {
      // A false return means the call cannot be marshaled into managed code, so the method returns
      // without touching the peer.
      if (!JniEnvironment.BeginMarshalMethod (jnienv, out JniTransition __transition, out JniRuntime? __runtime)) {
          return;
      }
      try {
        // DoNotTransfer is used because Java still owns native__this; GetObject returns the
        // managed peer for that Java object.
        var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandlerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        __this.Start ();
      } catch (global::System.Exception __e) {
          // Exceptions are handed to the runtime here instead of unwinding across the JNI boundary
          // into Java frames.
          __runtime.OnUserUnhandledException (ref __transition, __e);
      } finally {
          // This runs on every path, closing the transition opened by BeginMarshalMethod even when
          // the override throws.
          JniEnvironment.EndMarshalMethod (ref __transition);
      }
    }

    private static Delegate? cb_a_A_Landroid_content_Context_Lkotlin_jvm_functions_Function0__V;
    private static Delegate GetA_Landroid_content_Context_Lkotlin_jvm_functions_Function0_Handler ()
      => cb_a_A_Landroid_content_Context_Lkotlin_jvm_functions_Function0__V ?? (cb_a_A_Landroid_content_Context_Lkotlin_jvm_functions_Function0__V = new _JniMarshal_PPLL_V(n_A_Landroid_content_Context_Lkotlin_jvm_functions_Function0_));

    [DebuggerDisableUserUnhandledExceptions]
    private static void n_A_Landroid_content_Context_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
    {
      if (!JniEnvironment.BeginMarshalMethod (jnienv, out JniTransition __transition, out JniRuntime? __runtime)) {
          return;
      }
      try {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandlerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // Both arguments are wrapped without taking ownership. A Java null becomes null; the !
        // operator only silences the nullability warning.
        var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
        var p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_p1, JniHandleOwnership.DoNotTransfer)!;
        __this.StartWithCallback (p0, p1);
      } catch (global::System.Exception __e) {
          __runtime.OnUserUnhandledException (ref __transition, __e);
      } finally {
          JniEnvironment.EndMarshalMethod (ref __transition);
      }
    }

    /// <summary>
    /// Unlike the abstract members, Run has a body and a connector, so a subclass may override it
    /// while the default still reaches Java.
    /// </summary>
    [Register("a", "(Lkotlin/jvm/functions/Function0;)V", "GetA_Lkotlin_jvm_functions_Function0_Handler")]
    public virtual unsafe void Run(global::Kotlin.Jvm.Functions.IFunction0 p0)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null callback is sent as IntPtr.Zero, which Java receives as null.
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        // For virtual invocation the library compares the runtime type with the bound type. On
        // this exact type it dispatches through Java; on a managed subclass it calls the N0 body
        // directly, so base.Run inside an override does not loop back into that override.
        _members.InstanceMethods.InvokeVirtualVoidMethod ("a.(Lkotlin/jvm/functions/Function0;)V", this, __args);
      } finally {
        // Keeps the wrapper reachable until Java returns, so a collection cannot release p0's
        // handle while the call is still using it.
        GC.KeepAlive (p0);
      }
    }

    private static Delegate? cb_a_A_Lkotlin_jvm_functions_Function0__V;
    private static Delegate GetA_Lkotlin_jvm_functions_Function0_Handler ()
      => cb_a_A_Lkotlin_jvm_functions_Function0__V ?? (cb_a_A_Lkotlin_jvm_functions_Function0__V =  new _JniMarshal_PPL_V(n_A_Lkotlin_jvm_functions_Function0_));

    [DebuggerDisableUserUnhandledExceptions]
    private static void n_A_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
	  if (!JniEnvironment.BeginMarshalMethod (jnienv, out JniTransition __transition, out JniRuntime? __runtime)) {
	      return;
	  }
      try {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandlerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var p0 = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_p0, JniHandleOwnership.DoNotTransfer)!;
        __this.Run (p0);
      } catch (global::System.Exception __e) {
          __runtime.OnUserUnhandledException (ref __transition, __e);
      } finally {
          JniEnvironment.EndMarshalMethod (ref __transition);
      }
    }

    /// <summary>
    /// Static, with an empty connector, so it cannot be overridden; it only forwards both arguments
    /// to the static Java method.
    /// </summary>
    [Register("a", "(Lkotlin/jvm/functions/Function1;Ljava/lang/Object;)V", "")]
    public static unsafe void Dispatch(global::Kotlin.Jvm.Functions.IFunction1 p0, global::Java.Lang.Object p1)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
        _members.StaticMethods.InvokeVoidMethod ("a.(Lkotlin/jvm/functions/Function1;Ljava/lang/Object;)V", __args);
      } finally {
        GC.KeepAlive (p0);
        GC.KeepAlive (p1);
      }
    }

    [Register("b", "()V", "")]
    public unsafe void Stop()
    {
        // The nonvirtual call runs the b()V body declared on N0 even if the Java object's class
        // overrides it. The null argument stands for the empty argument list.
        _members.InstanceMethods.InvokeNonvirtualVoidMethod("b.()V", this, null);
    }

    [Register("a", "(Ljava/lang/Void;)Lkotlin/Unit;", "")]
    public static unsafe global::Kotlin.Unit Complete(global::Java.Lang.Void p0)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        var __rm = _members.StaticMethods.InvokeObjectMethod ("a.(Ljava/lang/Void;)Lkotlin/Unit;", __args);
        // TransferLocalRef lets GetObject take over and free the local reference Java returned, so
        // repeated calls do not fill the JNI local reference table.
        return global::Java.Lang.Object.GetObject<global::Kotlin.Unit> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
      } finally {
        GC.KeepAlive (p0);
      }
    }

    /// <summary>
    /// ReportFailure and ReportCancel take identical arguments and differ only in the Java name, a
    /// versus b, carried by their id strings.
    /// </summary>
    [Register("a", "(Lcom/miralia/sdk/N0;Ljava/lang/Throwable;)Ljava/lang/Void;", "")]
    public static unsafe global::Java.Lang.Void ReportFailure(AdHandlerBase p0, global::Java.Lang.Throwable p1)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
        __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
        var __rm = _members.StaticMethods.InvokeObjectMethod ("a.(Lcom/miralia/sdk/N0;Ljava/lang/Throwable;)Ljava/lang/Void;", __args);
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Void> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
      } finally {
        GC.KeepAlive (p0);
        GC.KeepAlive (p1);
      }
    }

    [Register("b", "(Lcom/miralia/sdk/N0;Ljava/lang/Throwable;)Ljava/lang/Void;", "")]
    public static unsafe global::Java.Lang.Void ReportCancel(AdHandlerBase p0, global::Java.Lang.Throwable p1)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
        __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
        var __rm = _members.StaticMethods.InvokeObjectMethod ("b.(Lcom/miralia/sdk/N0;Ljava/lang/Throwable;)Ljava/lang/Void;", __args);
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Void> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
      } finally {
        GC.KeepAlive (p0);
        GC.KeepAlive (p1);
      }
    }

    [Register("a", "(Ljava/lang/Object;)V", "")]
    public unsafe void Notify(global::Java.Lang.Object p0)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
        // Nonvirtual, like Stop, so the N0 body of a(Object) runs regardless of subclass
        // overrides.
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.(Ljava/lang/Object;)V", this, __args);
      } finally {
        GC.KeepAlive (p0);
      }
    }

    private static Delegate? cb_a_A_Ljava_lang_String__V;
    private static Delegate GetA_Ljava_lang_String_Handler ()
      => cb_a_A_Ljava_lang_String__V ?? (cb_a_A_Ljava_lang_String__V =  new _JniMarshal_PPL_V(n_A_Ljava_lang_String_));

    [DebuggerDisableUserUnhandledExceptions]
    private static void n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
	  if (!JniEnvironment.BeginMarshalMethod (jnienv, out JniTransition __transition, out JniRuntime? __runtime)) {
	      return;
	  }
      try {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandlerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // JNIEnv.GetString turns the Java string into a managed string; DoNotTransfer leaves the
        // reference native_p0 with Java.
        var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
        __this.StartWithName (p0);
      } catch (global::System.Exception __e) {
          __runtime.OnUserUnhandledException (ref __transition, __e);
      } finally {
          JniEnvironment.EndMarshalMethod (ref __transition);
      }
    }

    /// <summary>
    /// Same shape as Notify; only the Java name, b instead of a, differs.
    /// </summary>
    [Register("b", "(Ljava/lang/Object;)V", "")]
    public unsafe void Cancel(global::Java.Lang.Object p0)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("b.(Ljava/lang/Object;)V", this, __args);
      } finally {
        GC.KeepAlive (p0);
      }
    }

    private static Delegate? cb_c_C_Lcom_miralia_sdk_U_;
    private static Delegate GetCHandler ()
      => cb_c_C_Lcom_miralia_sdk_U_ ?? (cb_c_C_Lcom_miralia_sdk_U_ = new _JniMarshal_PP_L(n_C));

    [DebuggerDisableUserUnhandledExceptions]
    private static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
    {
      if (!JniEnvironment.BeginMarshalMethod (jnienv, out JniTransition __transition, out JniRuntime? __runtime)) {
          // IntPtr.Zero is the JNI null object, so Java sees null whenever marshaling cannot
          // start.
          return IntPtr.Zero;
      }
      try {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandlerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // ToLocalJniHandle hands Java a new local reference to the AdContent result, which Java
        // then owns; a null result becomes IntPtr.Zero.
        return JNIEnv.ToLocalJniHandle (__this.GetContent ());
      } catch (global::System.Exception __e) {
          __runtime.OnUserUnhandledException (ref __transition, __e);
          // After the runtime takes the exception, Java still needs a return value, and null is
          // used.
          return IntPtr.Zero;
      } finally {
          JniEnvironment.EndMarshalMethod (ref __transition);
      }
    }

    /// <summary>
    /// Passes p0 to the static Java method c(N0)V; a null p0 reaches Java as null.
    /// </summary>
    [Register("c", "(Lcom/miralia/sdk/N0;)V", "")]
    public static unsafe void Register(AdHandlerBase p0)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
        _members.StaticMethods.InvokeVoidMethod ("c.(Lcom/miralia/sdk/N0;)V", __args);
      } finally {
        GC.KeepAlive (p0);
      }
    }

    [Register("d", "()Ljava/lang/Object;", "")]
    public unsafe global::Java.Lang.Object GetPayload()
    {
        // The result is wrapped as a plain Java.Lang.Object with no narrower type, and
        // TransferLocalRef frees the local reference Java returned.
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("d.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
    }

    [Register("e", "()J", "")]
    public unsafe long GetTimestamp()
    {
        // J is the JNI code for a Java long, which arrives as a 64-bit managed long.
        return _members.InstanceMethods.InvokeNonvirtualInt64Method ("e.()J", this, null);
    }

    [Register("f", "()Z", "")]
    public unsafe bool IsEnabled()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("f.()Z", this, null);
    }

    private static Delegate? cb_g_G_Lcom_miralia_sdk_U_;
    private static Delegate GetGHandler ()
      => cb_g_G_Lcom_miralia_sdk_U_ ?? (cb_g_G_Lcom_miralia_sdk_U_ = new _JniMarshal_PP_L(n_G));

    [DebuggerDisableUserUnhandledExceptions]
    private static IntPtr n_G (IntPtr jnienv, IntPtr native__this)
    {
      if (!JniEnvironment.BeginMarshalMethod (jnienv, out JniTransition __transition, out JniRuntime? __runtime)) {
          return IntPtr.Zero;
      }
      try {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandlerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // Same path as n_C, but it calls GetBanner, which Java reaches as g().
        return JNIEnv.ToLocalJniHandle (__this.GetBanner ());
      } catch (global::System.Exception __e) {
          __runtime.OnUserUnhandledException (ref __transition, __e);
          return IntPtr.Zero;
      } finally {
          JniEnvironment.EndMarshalMethod (ref __transition);
      }
    }

    private static Delegate? cb_h_H_Z;
    private static Delegate GetHHandler ()
      => cb_h_H_Z ?? (cb_h_H_Z = new _JniMarshal_PP_B(n_H));

    [DebuggerDisableUserUnhandledExceptions]
    private static sbyte n_H (IntPtr jnienv, IntPtr native__this)
    {
      if (!JniEnvironment.BeginMarshalMethod (jnienv, out JniTransition __transition, out JniRuntime? __runtime)) {
          return 0;
      }
      try {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandlerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // JNI booleans travel as one byte, so true becomes 1 and false 0. The 0 returned on failed
        // marshaling or a thrown exception reads as false in Java.
        return __this.IsReady () ? (sbyte) 1 : (sbyte) 0;
      } catch (global::System.Exception __e) {
          __runtime.OnUserUnhandledException (ref __transition, __e);
          return 0;
      } finally {
          JniEnvironment.EndMarshalMethod (ref __transition);
      }
    }

    /// <summary>
    /// This and the four methods after it are nonvirtual, argument-free calls to single-letter Java
    /// methods, always aimed at the N0 declarations.
    /// </summary>
    [Register("i", "()Z", "")]
    public unsafe bool IsVisible()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("i.()Z", this, null);
    }

    [Register("j", "()V", "")]
    public unsafe void Pause()
    {
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("j.()V", this, null);
    }

    [Register("k", "()V", "")]
    public unsafe void Resume()
    {
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("k.()V", this, null);
    }

    [Register("l", "()V", "")]
    public unsafe void Refresh()
    {
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("l.()V", this, null);
    }

    [Register("m", "()V", "")]
    public unsafe void Release()
    {
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("m.()V", this, null);
    }
}
