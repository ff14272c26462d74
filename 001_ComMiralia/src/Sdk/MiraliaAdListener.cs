/*
 * Binds a Java ad-listener class so managed code can both receive its five callbacks and invoke
 * them. Java calls arrive through the static n_ methods, which the runtime reaches through the
 * delegates returned by the Get…Handler connectors named in each Register attribute. Each n_
 * method finds the managed peer for the Java object and calls the matching virtual method. Managed
 * calls go the other way: each public virtual method invokes the Java method by its name and
 * signature through the shared _members table. Subclasses override the virtual methods to react to
 * ad events.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from generating a Java wrapper for this type, because the
    /// Java class named here already exists.
    /// </summary>
    [Android.Runtime.Register("com/miralia/sdk/MiraliaAdListener", DoNotGenerateAcw = true)]
    public class MiraliaAdListener : global::Java.Lang.Object
    {
        /// <summary>
        /// One lookup table for the Java class, shared by all instances; the create and invoke
        /// calls below resolve their methods through it from the "name.signature" strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/MiraliaAdListener", typeof(MiraliaAdListener));

        /// <summary>
        /// Each cb_ field holds one marshalling delegate once it is first requested; the static
        /// reference keeps that delegate reachable for as long as Java may call through it.
        /// </summary>
        static Delegate? cb_onAdClicked_OnAdClicked_V;
        static Delegate? cb_onAdClosed_OnAdClosed_V;
        static Delegate? cb_onAdLoaded_OnAdLoaded_V;
        static Delegate? cb_onAdShown_OnAdShown_V;
        static Delegate? cb_onError_OnError_Ljava_lang_String__V;

        /// <summary>
        /// Raw JNI class handle, visible inside the assembly for code that needs the Java class
        /// rather than an instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark this binding's level in the hierarchy, so the
        /// runtime can tell calls made from a managed subclass apart from calls on the bound class
        /// itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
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
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the JNI reference.
        /// </summary>
        protected MiraliaAdListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe MiraliaAdListener() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Must match the Java constructor taking no arguments.
            const string signature = "()V";

            // A non-zero handle means the Java side created the object first and the runtime
            // already bound it, so a second Java instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a managed subclass create an instance of its own Java wrapper
            // class instead of the plain listener class.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // The handle is bound before FinishCreateInstance runs the Java constructor, so this
            // peer is already attached when that constructor executes; TransferLocalRef hands the
            // local reference over to the wrapper.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Connector named in the Register attribute of OnAdClicked; the runtime calls it to get
        /// the delegate it binds to the Java method, and ??= builds that delegate only once.
        /// </summary>
        static Delegate GetOnAdClickedHandler()
        {
            return cb_onAdClicked_OnAdClicked_V ??= new _JniMarshal_PP_V(n_OnAdClicked);
        }

        /// <summary>
        /// Runs when Java invokes onAdClicked on an object whose managed type overrides
        /// OnAdClicked; the other four n_ methods have the same shape.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_OnAdClicked(IntPtr jnienv, IntPtr native__this)
        {
            // If the runtime does not open the transition, the method returns without touching the
            // object.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;

            try
            {
                // DoNotTransfer is used because native__this is a local reference owned by the JNI
                // caller; the ! only silences the nullable warning, and a null result would throw
                // inside the try and be handled below.
                var listener = global::Java.Lang.Object.GetObject<MiraliaAdListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                listener.OnAdClicked();
            }
            catch (Exception exception)
            {
                // Exceptions must not unwind across the JNI boundary, so they are passed to the
                // runtime, which decides how to report them.
                runtime.OnUserUnhandledException(ref transition, exception);
            }
            finally
            {
                // Runs on every path, so the transition opened above is always closed.
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Android.Runtime.Register("onAdClicked", "()V", "GetOnAdClickedHandler")]
        public virtual unsafe void OnAdClicked()
        {
            // When a subclass override calls this through base, the threshold values route the
            // call to the Java implementation instead of looping back into n_OnAdClicked.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onAdClicked.()V", this, null);
        }

        /// <summary>
        /// Same connector pattern as GetOnAdClickedHandler, for onAdClosed.
        /// </summary>
        static Delegate GetOnAdClosedHandler()
        {
            return cb_onAdClosed_OnAdClosed_V ??= new _JniMarshal_PP_V(n_OnAdClosed);
        }

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_OnAdClosed(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;

            try
            {
                var listener = global::Java.Lang.Object.GetObject<MiraliaAdListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                listener.OnAdClosed();
            }
            catch (Exception exception)
            {
                runtime.OnUserUnhandledException(ref transition, exception);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Android.Runtime.Register("onAdClosed", "()V", "GetOnAdClosedHandler")]
        public virtual unsafe void OnAdClosed()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onAdClosed.()V", this, null);
        }

        static Delegate GetOnAdLoadedHandler()
        {
            // Same connector pattern, for onAdLoaded.
            return cb_onAdLoaded_OnAdLoaded_V ??= new _JniMarshal_PP_V(n_OnAdLoaded);
        }

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_OnAdLoaded(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;

            try
            {
                var listener = global::Java.Lang.Object.GetObject<MiraliaAdListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                listener.OnAdLoaded();
            }
            catch (Exception exception)
            {
                runtime.OnUserUnhandledException(ref transition, exception);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Android.Runtime.Register("onAdLoaded", "()V", "GetOnAdLoadedHandler")]
        public virtual unsafe void OnAdLoaded()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onAdLoaded.()V", this, null);
        }

        static Delegate GetOnAdShownHandler()
        {
            // Same connector pattern, for onAdShown.
            return cb_onAdShown_OnAdShown_V ??= new _JniMarshal_PP_V(n_OnAdShown);
        }

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_OnAdShown(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;

            try
            {
                var listener = global::Java.Lang.Object.GetObject<MiraliaAdListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                listener.OnAdShown();
            }
            catch (Exception exception)
            {
                runtime.OnUserUnhandledException(ref transition, exception);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Android.Runtime.Register("onAdShown", "()V", "GetOnAdShownHandler")]
        public virtual unsafe void OnAdShown()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onAdShown.()V", this, null);
        }

        static Delegate GetOnError_Ljava_lang_String_Handler()
        {
            // Uses the PPL delegate shape because onError takes one object argument after the
            // environment and this pointers.
            return cb_onError_OnError_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnError_Ljava_lang_String_);
        }

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_OnError_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_reason)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;

            try
            {
                var listener = global::Java.Lang.Object.GetObject<MiraliaAdListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Copies the Java string into a managed string without taking over the reference,
                // which the caller still owns.
                var reason = JNIEnv.GetString(native_reason, JniHandleOwnership.DoNotTransfer);
                listener.OnError(reason);
            }
            catch (Exception exception)
            {
                runtime.OnUserUnhandledException(ref transition, exception);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Android.Runtime.Register("onError", "(Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Handler")]
        public virtual unsafe void OnError(string? reason)
        {
            // Creates a JNI local reference to a Java copy of reason.
            IntPtr nativeReason = JNIEnv.NewString(reason);
            try
            {
                // A one-slot argument array on the stack, matching the single String parameter in
                // the signature.
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(nativeReason);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onError.(Ljava/lang/String;)V", this, arguments);
            }
            finally
            {
                // Runs even if the Java call throws, so the local reference from NewString is
                // always released.
                JNIEnv.DeleteLocalRef(nativeReason);
            }
        }
    }
}
