/*
 * Binds an abstract Java class to a managed peer, so C# code can call its Java methods and can
 * also subclass it. Calls out to Java go through the static _members table, which finds each
 * method by its JNI name and signature. Calls in from Java reach the static n_* marshal methods.
 * The runtime fetches their delegates through the connector names in each Register attribute. Each
 * marshal method finds the managed object for the Java this reference and forwards to the matching
 * member, so a managed override is what Java callers reach.
 */
using System;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Kotlin.Jvm.Functions;

namespace Com.Miralia.Sdk
{
    [global::Android.Runtime.Register("com/miralia/sdk/A", DoNotGenerateAcw =true)]
    public abstract class AdHandler : global::Java.Lang.Object
    {
        /// <summary>
        /// Cache for the delegate that sends Java calls of the string-returning method to
        /// n_InvokeA. GetInvokeAHandler fills it on the first request.
        /// </summary>
        static Delegate? cb_a_InvokeA_Ljava_lang_String_;

        /// <summary>
        /// A managed subclass supplies the string, and Java reaches it through the connector
        /// GetInvokeAHandler. The signature ()Ljava/lang/String; means no arguments and a Java
        /// string result.
        /// </summary>
        [global::Android.Runtime.Register("a", "()Ljava/lang/String;", "GetInvokeAHandler")]
        public abstract string? InvokeA();
        /// <summary>
        /// Handle of the Java class reference resolved by _members. The new modifier hides the base
        /// type's member of the same name.
        /// </summary>
        internal static new global::System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both come from _members, so they describe this Java
        /// class and AdHandler rather than the runtime type of a subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The transfer argument says whether this peer
        /// takes ownership of the passed JNI reference.
        /// </summary>
        protected AdHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(
            javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object for this peer. The base constructor gets IntPtr.Zero, so no
        /// handle is bound until the steps below run. The runtime type is passed so that the object
        /// created matches a subclass.
        /// </summary>
        [global::Android.Runtime.Register(
            ".ctor",
            "()V",
            "")]
        public unsafe AdHandler() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound to this peer, so no second one
            // is created.
            if (Handle != IntPtr.Zero)
                return;
            {
                var __rm = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // The handle is bound before FinishCreateInstance runs the Java constructor.
                // TransferLocalRef hands the local reference to this peer to own.
                this.SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }
        }

        /// <summary>
        /// Builds the delegate once and returns the cached one after that. The static field keeps
        /// it reachable for as long as native code may call it.
        /// </summary>
        private static Delegate GetInvokeAHandler()
        {
            if (cb_a_InvokeA_Ljava_lang_String_ == null)
                cb_a_InvokeA_Ljava_lang_String_ = new _JniMarshal_PP_L(n_InvokeA);
            return cb_a_InvokeA_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this with the JNI environment and its this reference. It finds the managed
        /// peer without taking ownership of the reference, calls the overridden InvokeA(), and
        /// returns the result as a new Java string reference.
        /// </summary>
        [DebuggerDisableUserUnhandledExceptions]
        private static IntPtr n_InvokeA (IntPtr jnienv, IntPtr native__this)
        {
            // If the marshal frame can't be entered, nothing is called and Java gets a zero
            // reference.
            if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
                return default;
            }
            try {
                return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Miralia.Sdk.AdHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.InvokeA ());
            } catch (Java.Lang.Throwable __javaException) {
                __runtime.OnUserUnhandledException(ref __envp, __javaException);
                return default;
            } catch (global::System.Exception __e) {
                __runtime.OnUserUnhandledException(ref __envp, __e);
                return default;
            } finally {
                global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
            }
        }

        static Delegate? cb_a_InvokeA_Lkotlin_jvm_functions_Function0__V;

        private static Delegate GetInvokeA_Lkotlin_jvm_functions_Function0_Handler()
        {
            if (cb_a_InvokeA_Lkotlin_jvm_functions_Function0__V == null)
                cb_a_InvokeA_Lkotlin_jvm_functions_Function0__V = new _JniMarshal_PPL_V(n_InvokeA_Lkotlin_jvm_functions_Function0_);
            return cb_a_InvokeA_Lkotlin_jvm_functions_Function0__V;
        }

        /// <summary>
        /// Wraps both references without taking ownership, so a zero native_p0 arrives as a null
        /// action. Exceptions are reported to the runtime and the call returns.
        /// </summary>
        [DebuggerDisableUserUnhandledExceptions]
        private static void n_InvokeA_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
                return;
            }
            try {
                var __this = global::Java.Lang.Object.GetObject<Com.Miralia.Sdk.AdHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Kotlin.Jvm.Functions.IFunction0? p0 = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.InvokeA (p0);
            } catch (Java.Lang.Throwable __javaException) {
                __runtime.OnUserUnhandledException(ref __envp, __javaException);
            } catch (global::System.Exception __e) {
                __runtime.OnUserUnhandledException(ref __envp, __e);
            } finally {
                global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
            }
        }

        /// <summary>
        /// Calls the Java overload that takes a Kotlin Function0. Through the connector named here,
        /// a managed override also answers Java callers.
        /// </summary>
        [global::Android.Runtime.Register(
            "a",
            "(Lkotlin/jvm/functions/Function0;)V",
            "GetInvokeA_Lkotlin_jvm_functions_Function0_Handler")]
        public virtual unsafe void InvokeA(global::Kotlin.Jvm.Functions.IFunction0? action)
        {
            const string __id = "a.(Lkotlin/jvm/functions/Function0;)V";

            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null action is sent as a zero reference; otherwise the wrapper's existing
                // handle is sent.
                __args[0] = new JniArgumentValue((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object)action).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps action reachable until the JNI call returns, so the wrapper can't be
                // collected while Java still uses its reference.
                GC.KeepAlive (action);
            }
        }

        static Delegate? cb_b_B_Z;

        private static Delegate GetBHandler()
        {
            if (cb_b_B_Z == null)
                cb_b_B_Z = new _JniMarshal_PP_B(n_B);
            return cb_b_B_Z;
        }

        /// <summary>
        /// Returns a JNI boolean byte, 1 for true and 0 for false. A failed frame entry or a caught
        /// exception also yields 0.
        /// </summary>
        [DebuggerDisableUserUnhandledExceptions]
        private static sbyte n_B (IntPtr jnienv, IntPtr native__this)
        {
            if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
                return default;
            }
            try {
                return global::Java.Lang.Object.GetObject<Com.Miralia.Sdk.AdHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsReady ()  ? (sbyte) 1 : (sbyte) 0;
            } catch (Java.Lang.Throwable __javaException) {
                __runtime.OnUserUnhandledException(ref __envp, __javaException);
                return default;
            } catch (global::System.Exception __e) {
                __runtime.OnUserUnhandledException(ref __envp, __e);
                return default;
            } finally {
                global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
            }
        }

        /// <summary>
        /// Calls the Java boolean method with no arguments. Because it is virtual and has the
        /// connector GetBHandler, a subclass override is what Java callers get through n_B.
        /// </summary>
        [global::Android.Runtime.Register(
            "b",
            "()Z",
            "GetBHandler")]
        public virtual unsafe bool IsReady()
        {
            const string __id = "b.()Z";

            try
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// One lookup table for this Java class. The constructor, every call out and the threshold
        /// members all read it.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/miralia/sdk/A", typeof(AdHandler));
    }
}
