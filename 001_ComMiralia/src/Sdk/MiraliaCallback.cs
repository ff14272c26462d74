/*
 * Binds the Java class com/miralia/sdk/MiraliaCallback for .NET on Android, so managed code can
 * subclass it and receive its ad events. Calls from Java arrive at the static n_ marshal methods,
 * which the runtime finds through the handler getters named in each Register attribute. Those
 * methods look up the managed peer and call the matching virtual method, which a subclass
 * overrides. Calls from managed code go the other way through the static _members table.
 * MiraliaCallbackInvoker gives the runtime a concrete type for wrapping Java instances of this
 * abstract class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Android.Runtime;
using Java.Interop;
using Kotlin.Jvm.Functions;

namespace Com.Miralia.Sdk;

[Android.Runtime.Register("com/miralia/sdk/MiraliaCallback", DoNotGenerateAcw = true)]
public abstract class MiraliaCallback : Java.Lang.Object
{
    /// <summary>
    /// Reads and writes the Java instance field registered as a, whose JNI type is
    /// java.util.ArrayList, and exposes it as an untyped IList.
    /// </summary>
    [Android.Runtime.Register("a")]
    public IList AdList
    {
        get
        {
            // TransferLocalRef hands the local reference returned by GetObjectValue to the
            // JavaList wrapper, so the wrapper releases it and no reference leaks per read.
            return Android.Runtime.JavaList.FromJniHandle(
                _members.InstanceFields.GetObjectValue(
                    "a.Ljava/util/ArrayList;", (Java.Interop.IJavaPeerable)this
                ).Handle,
                Android.Runtime.JniHandleOwnership.TransferLocalRef
            );
        }
        set
        {
            // The list is converted to a JNI local reference, and the Java field then holds its
            // own reference to it. The finally block deletes the local reference even if SetValue
            // throws, so repeated sets don't exhaust the local reference table.
            IntPtr lrefValue = Android.Runtime.JavaList.ToLocalJniHandle(value);
            try
            {
                _members.InstanceFields.SetValue(
                    "a.Ljava/util/ArrayList;", (Java.Interop.IJavaPeerable)this, new Java.Interop.JniObjectReference(lrefValue)
                );
            }
            finally
            {
                Android.Runtime.JNIEnv.DeleteLocalRef(lrefValue);
            }
        }
    }

    /// <summary>
    /// Unlike AdList, this goes through the Java getter and setter methods rather than the field.
    /// It calls them nonvirtually, so the MiraliaCallback implementation runs even when the Java
    /// object is a subclass that overrides them.
    /// </summary>
    public unsafe global::System.Collections.Generic.IList<global::Kotlin.Jvm.Functions.IFunction1> Listener
    {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaCallback']/method[@name='getListener']"
		[Android.Runtime.Register ("getListener", "()Ljava/util/ArrayList;", "")]
		get {
			return global::Android.Runtime.JavaList<global::Kotlin.Jvm.Functions.IFunction1>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getListener.()Ljava/util/ArrayList;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaCallback']/method[@name='setListener']"
		[Android.Runtime.Register ("setListener", "(Ljava/util/ArrayList;)V", "")]
		set {
			IntPtr native_listener = global::Android.Runtime.JavaList<global::Kotlin.Jvm.Functions.IFunction1>.ToLocalJniHandle(value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_listener);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setListener.(Ljava/util/ArrayList;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_listener);
				// The local reference is released before the method returns. KeepAlive keeps the
				// managed list reachable until the Java call has finished.
				global::System.GC.KeepAlive (value);
			}
		}
    }

    [Android.Runtime.Register("addOnAdLoadListener", "(Lkotlin/jvm/functions/Function1;)V", "")]
    public unsafe void AddOnAdLoadListener(global::Kotlin.Jvm.Functions.IFunction1? listener)
    {
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null listener is sent as a null Java reference. A non-null listener must be a
            // Java.Lang.Object, since the cast throws otherwise.
            __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("addOnAdLoadListener.(Lkotlin/jvm/functions/Function1;)V", this, __args);
        }
        finally
        {
            GC.KeepAlive(listener);
        }
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override System.Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// JNI class handle for com/miralia/sdk/MiraliaCallback, taken from the same peer members
    /// table.
    /// </summary>
    internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Wraps an existing Java object instead of creating one. The invoker and the runtime use it,
    /// and transfer says who owns the passed reference.
    /// </summary>
    protected MiraliaCallback(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    [Android.Runtime.Register(".ctor", "()V", "")]
    public unsafe MiraliaCallback() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Handle is already set when this managed object is being created as the peer of a Java
        // object constructed on the Java side. Returning here avoids creating a second Java
        // instance.
        if (Handle != IntPtr.Zero)
            return;

        // The order matters: StartCreateInstance allocates the Java object for the runtime type,
        // SetHandle binds it to this peer, and only then does FinishCreateInstance run the Java
        // ()V constructor, so callbacks it makes can find this managed object.
        var instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
        SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance("()V", this, null);
    }

    /// <summary>
    /// Every JNI field and method lookup in this class goes through these peer members for the Java
    /// class com/miralia/sdk/MiraliaCallback.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/MiraliaCallback", typeof(MiraliaCallback));

    // Native callback bindings
    static Delegate? cb_onAdClicked_OnAdClicked_V;

    /// <summary>
    /// Builds the marshal delegate once and caches it in the static field. The field keeps the
    /// delegate reachable while native code may still call through it.
    /// </summary>
    static Delegate GetOnAdClickedHandler()
    {
        return cb_onAdClicked_OnAdClicked_V ??= new _JniMarshal_PP_V(n_OnAdClicked);
    }

    [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
    static void n_OnAdClicked(IntPtr jnienv, IntPtr native__this)
    {
        Java.Interop.JniTransition env;
        Java.Interop.JniRuntime runtime;
        // If the marshal transition can't be started, the callback returns without reaching
        // managed code.
        if (!Java.Interop.JniEnvironment.BeginMarshalMethod(jnienv, out env, out runtime))
            return;
        try
        {
            // DoNotTransfer leaves the JNI local reference with the calling Java frame. The result
            // is the existing managed peer, so a managed subclass's override of OnAdClicked is
            // what runs.
            var __this = Java.Lang.Object.GetObject<MiraliaCallback>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnAdClicked();
        }
        catch (System.Exception e)
        {
            // Exceptions are handed to the runtime here rather than left to unwind across the JNI
            // boundary into Java frames.
            runtime.OnUserUnhandledException(ref env, e);
        }
        finally
        {
            Java.Interop.JniEnvironment.EndMarshalMethod(ref env);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaCallback']/method[@name='onAdClicked']"
    [Android.Runtime.Register("onAdClicked", "()V", "GetOnAdClickedHandler")]
    public virtual unsafe void OnAdClicked()
    {
        // InvokeVirtualVoidMethod dispatches virtually when this object's type is MiraliaCallback
        // itself. For managed subclasses it calls the Java method nonvirtually, so a
        // base.OnAdClicked() call from an override doesn't loop back into the override.
        _members.InstanceMethods.InvokeVirtualVoidMethod("onAdClicked.()V", this, null);
    }

    // --- OnAdLoadFailed ---
    static Delegate? cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V;

    static Delegate GetOnAdLoadFailed_Ljava_lang_String_Handler()
    {
        return cb_onAdLoadFailed_OnAdLoadFailed_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnAdLoadFailed_Ljava_lang_String_);
    }

    [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
    static void n_OnAdLoadFailed_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_reason)
    {
        Java.Interop.JniTransition env;
        Java.Interop.JniRuntime runtime;
        if (!Java.Interop.JniEnvironment.BeginMarshalMethod(jnienv, out env, out runtime))
            return;
        try
        {
            var __this = Java.Lang.Object.GetObject<MiraliaCallback>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The Java string is copied into a managed string, and the local reference stays owned
            // by the caller.
            var reason = Android.Runtime.JNIEnv.GetString(native_reason, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnAdLoadFailed(reason);
        }
        catch (System.Exception e)
        {
            runtime.OnUserUnhandledException(ref env, e);
        }
        finally
        {
            Java.Interop.JniEnvironment.EndMarshalMethod(ref env);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaCallback']/method[@name='onAdLoadFailed']"
    [Android.Runtime.Register("onAdLoadFailed", "(Ljava/lang/String;)V", "GetOnAdLoadFailed_Ljava_lang_String_Handler")]
    public virtual unsafe void OnAdLoadFailed(string? reason)
    {
        // NewString creates a JNI local reference for the reason text. The finally block deletes
        // it whether or not the Java call throws.
        IntPtr native_reason = Android.Runtime.JNIEnv.NewString(reason);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_reason);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onAdLoadFailed.(Ljava/lang/String;)V", this, __args);
        }
        finally
        {
            Android.Runtime.JNIEnv.DeleteLocalRef(native_reason);
        }
    }

    // --- OnAdLoaded ---
    static Delegate? cb_onAdLoaded_OnAdLoaded_Lcom_miralia_sdk_A__V;

    static Delegate GetOnAdLoaded_Lcom_miralia_sdk_A_Handler()
    {
        return cb_onAdLoaded_OnAdLoaded_Lcom_miralia_sdk_A__V ??= new _JniMarshal_PPL_V(n_OnAdLoaded_Lcom_miralia_sdk_A_);
    }

    [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
    static void n_OnAdLoaded_Lcom_miralia_sdk_A_(IntPtr jnienv, IntPtr native__this, IntPtr native_loadedAd)
    {
        Java.Interop.JniTransition env;
        Java.Interop.JniRuntime runtime;
        if (!Java.Interop.JniEnvironment.BeginMarshalMethod(jnienv, out env, out runtime))
            return;
        try
        {
            var __this = Java.Lang.Object.GetObject<MiraliaCallback>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The Java parameter type is com/miralia/sdk/A, and it reaches managed code as
            // AdHandler.
            var loadedAd = Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdHandler>(native_loadedAd, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A managed subclass receives the wrapped loaded ad through this call.
            __this.OnAdLoaded(loadedAd);
        }
        catch (System.Exception e)
        {
            runtime.OnUserUnhandledException(ref env, e);
        }
        finally
        {
            Java.Interop.JniEnvironment.EndMarshalMethod(ref env);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaCallback']/method[@name='onAdLoaded']"
    [Android.Runtime.Register("onAdLoaded", "(Lcom/miralia/sdk/A;)V", "GetOnAdLoaded_Lcom_miralia_sdk_A_Handler")]
    public virtual unsafe void OnAdLoaded(global::Com.Miralia.Sdk.AdHandler? loadedAd)
    {
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null ad is passed to Java as a null reference. KeepAlive in the finally block
            // keeps a non-null ad's peer alive until the call returns.
            __args[0] = new JniArgumentValue((loadedAd == null) ? IntPtr.Zero : ((Java.Lang.Object)loadedAd).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onAdLoaded.(Lcom/miralia/sdk/A;)V", this, __args);
        }
        finally
        {
            GC.KeepAlive(loadedAd);
        }
    }

    // --- OnAdShowFailed ---
    static Delegate? cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V;

    static Delegate GetOnAdShowFailed_Ljava_lang_String_Handler()
    {
        return cb_onAdShowFailed_OnAdShowFailed_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnAdShowFailed_Ljava_lang_String_);
    }

    [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
    static void n_OnAdShowFailed_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_reason)
    {
        Java.Interop.JniTransition env;
        Java.Interop.JniRuntime runtime;
        if (!Java.Interop.JniEnvironment.BeginMarshalMethod(jnienv, out env, out runtime))
            return;
        try
        {
            var __this = Java.Lang.Object.GetObject<MiraliaCallback>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Same handling as the load-failure callback: the string is copied and the caller
            // keeps ownership of the JNI reference.
            var reason = Android.Runtime.JNIEnv.GetString(native_reason, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnAdShowFailed(reason);
        }
        catch (System.Exception e)
        {
            runtime.OnUserUnhandledException(ref env, e);
        }
        finally
        {
            Java.Interop.JniEnvironment.EndMarshalMethod(ref env);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaCallback']/method[@name='onAdShowFailed']"
    [Android.Runtime.Register("onAdShowFailed", "(Ljava/lang/String;)V", "GetOnAdShowFailed_Ljava_lang_String_Handler")]
    public virtual unsafe void OnAdShowFailed(string? reason)
    {
        // The local reference is released in finally, the same pattern as OnAdLoadFailed.
        IntPtr native_reason = Android.Runtime.JNIEnv.NewString(reason);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_reason);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onAdShowFailed.(Ljava/lang/String;)V", this, __args);
        }
        finally
        {
            Android.Runtime.JNIEnv.DeleteLocalRef(native_reason);
        }
    }
}

/// <summary>
/// Concrete subclass the runtime can instantiate when a Java MiraliaCallback has no managed peer,
/// because the abstract base can't be constructed.
/// </summary>
[Android.Runtime.Register("com/miralia/sdk/MiraliaCallback", DoNotGenerateAcw = true)]
internal class MiraliaCallbackInvoker : MiraliaCallback
{
    /// <summary>
    /// Only wraps an existing Java handle. It never creates a Java object, so the registered
    /// virtual methods call straight into the Java implementation.
    /// </summary>
    public MiraliaCallbackInvoker(nint handle, JniHandleOwnership transfer) : base(handle, transfer) { }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override System.Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Has its own peer members keyed to the invoker type, so ThresholdType reports
    /// MiraliaCallbackInvoker. The JNI class name is the same as the base's.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/MiraliaCallback", typeof(MiraliaCallbackInvoker));
}
