/*
 * Connects a Java listener class to .NET in both directions for log messages and for load, show,
 * click and close events of app-open, interstitial and rewarded ads. When Java calls one of these
 * methods on an instance created from .NET, the matching static n_ method turns the JNI arguments
 * into .NET values and calls the virtual C# method, so a subclass override runs. When C# calls a
 * method that is not overridden, or calls base, the arguments are converted into JNI references
 * and the Java implementation is invoked. Each callback is built from three parts: a static cached
 * delegate, a handler getter named in the method's Register attribute, and the n_ entry point. The
 * shared static _members table supplies the Java class handle, the constructor and method
 * invocation for every instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk
{
    /// <summary>
    /// Managed peer of the Java type com/miralia/sdk/MiraliaListener. DoNotGenerateAcw means this
    /// class gets no generated Java wrapper of its own. The Java type already exists in the SDK,
    /// and app subclasses are the ones that get wrappers so the SDK can call back into .NET.
    /// </summary>
    [Register("com/miralia/sdk/MiraliaListener", DoNotGenerateAcw = true)]
    public class MiraliaListener : Java.Lang.Object
    {
        /// <summary>
        /// The JNI type name here must be the same as the one in the class's Register attribute.
        /// Every lookup of the Java class, its constructor and its methods goes through this one
        /// static table, so all instances and subclasses share it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/MiraliaListener", typeof(MiraliaListener));

        /// <summary>
        /// One static delegate slot per Java callback, each null until its handler getter first
        /// runs. A delegate held in a static field stays reachable, so the garbage collector cannot
        /// reclaim it while Java may still call through the native method bound to it.
        /// </summary>
        private static Delegate cb_log_Log_Ljava_lang_String_Ljava_lang_String__V;
        private static Delegate cb_onAppOpenAdClicked_OnAppOpenAdClicked_Ljava_lang_String__V;
        private static Delegate cb_onAppOpenAdClosed_OnAppOpenAdClosed_Ljava_lang_String__V;
        private static Delegate cb_onAppOpenAdLoaded_OnAppOpenAdLoaded_Ljava_lang_String__V;
        private static Delegate cb_onAppOpenAdShown_OnAppOpenAdShown_Ljava_lang_String__V;
        private static Delegate cb_onInterstitialAdClicked_OnInterstitialAdClicked_Ljava_lang_String__V;
        private static Delegate cb_onInterstitialAdClosed_OnInterstitialAdClosed_Ljava_lang_String__V;
        private static Delegate cb_onInterstitialAdLoaded_OnInterstitialAdLoaded_Ljava_lang_String__V;
        private static Delegate cb_onInterstitialAdShown_OnInterstitialAdShown_Ljava_lang_String__V;
        private static Delegate cb_onRewardedAdClicked_OnRewardedAdClicked_Ljava_lang_String__V;
        /// <summary>
        /// The name of this slot ends in Z_V rather than __V because its Java method also takes a
        /// boolean. Its getter therefore builds a different delegate type from the one-string
        /// callbacks.
        /// </summary>
        private static Delegate cb_onRewardedAdClosed_OnRewardedAdClosed_Ljava_lang_String_Z_V;
        private static Delegate cb_onRewardedAdLoaded_OnRewardedAdLoaded_Ljava_lang_String__V;
        private static Delegate cb_onRewardedAdShown_OnRewardedAdShown_Ljava_lang_String__V;

        /// <summary>
        /// Exposes the raw JNI class handle to other code in the assembly, taken from the same
        /// shared table as ThresholdClass.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the shared member table to the Java.Lang.Object base class. Base-class operations
        /// then resolve against com/miralia/sdk/MiraliaListener rather than java/lang/Object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Gives the base class the JNI handle of this Java class, resolved through _members.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base class the managed type that _members was created with, which is always
        /// MiraliaListener, even for subclass instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists. transfer
        /// says whether the new wrapper takes over the incoming reference or leaves it with the
        /// caller. Subclasses should keep a constructor with this signature so those objects can
        /// still be wrapped.
        /// </summary>
        protected MiraliaListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The Register entry maps this constructor to the Java no-argument constructor "()V". The
        /// base call starts the object with no handle, so the constructor body creates the Java
        /// object itself.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe MiraliaListener() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A handle is already present only when something set it during base construction, for
            // example when the Java object was created first. Returning here avoids creating a
            // second Java instance for the same managed object.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() rather than typeof(MiraliaListener) makes a subclass get an instance of
            // its own Java wrapper class. That is what lets the SDK reach the overridden
            // callbacks.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // TransferLocalRef hands the local reference from StartCreateInstance to this object
            // to manage. The handle must be set before FinishCreateInstance runs, so that call
            // works on an object that already has its Java peer.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// The runtime finds this getter by the name given as the third argument of the Register
        /// attribute on Log. Renaming either side breaks the binding. The ??= builds the delegate
        /// once and returns the same one on every later call.
        /// </summary>
        private static Delegate GetLog_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            return cb_log_Log_Ljava_lang_String_Ljava_lang_String__V ??= new _JniMarshal_PPLL_V(n_Log_Ljava_lang_String_Ljava_lang_String_);
        }

        /// <summary>
        /// Java reaches this static method through JNI, with the environment pointer, the Java this
        /// and one pointer per argument. It is the only path by which a Java call to log reaches a
        /// C# override.
        /// </summary>
        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_Log_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId, IntPtr native_message)
        {
            // When BeginMarshalMethod returns false, the method returns before the try block. No
            // transition was started in that case, so EndMarshalMethod is not called either.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                // Finds the managed object that stands for the Java receiver. DoNotTransfer leaves
                // the incoming references with the JNI caller, so nothing here deletes them. Log
                // is virtual, so the call below runs the subclass override if one exists.
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
                self.Log(placementId, message);
            }
            catch (Exception ex)
            {
                // An exception thrown by an override must not unwind across the JNI boundary into
                // Java frames. It is caught here and handed to the runtime together with the
                // current transition.
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("log", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLog_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void Log(string placementId, string message)
        {
            // Each NewString creates a JNI local reference that this method owns. Both are
            // released in the finally block below.
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                // The argument buffer lives on the stack only for the length of this call, which
                // is enough because the Java method returns before it does. The slots follow the
                // order of the Java signature: placementId first, then message.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_placementId);
                args[1] = new JniArgumentValue(native_message);
                // The key is the method name, a dot and the JNI signature, and it must match the
                // Java method. The call goes through this class's member table, so for a subclass
                // instance it reaches the Java implementation rather than re-entering the C#
                // override. An override calling base.Log therefore ends in Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod("log.(Ljava/lang/String;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Local references are freed even when the Java call throws. Without this, a
                // thread that keeps calling into Java without returning to it would fill its local
                // reference table.
                JNIEnv.DeleteLocalRef(native_placementId);
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Same caching pattern as the log getter, built for the single-string marshal shape. The
        /// method name must match the handler named on OnAppOpenAdClicked.
        /// </summary>
        private static Delegate GetOnAppOpenAdClicked_Ljava_lang_String_Handler()
        {
            return cb_onAppOpenAdClicked_OnAppOpenAdClicked_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnAppOpenAdClicked_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnAppOpenAdClicked_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                // Resolves the Java receiver to its managed object and converts the one string
                // argument without taking ownership of it, as the log path does.
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                self.OnAppOpenAdClicked(placementId);
            }
            catch (Exception ex)
            {
                // An exception from the override is handed to the runtime here rather than
                // propagating into Java.
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        /// <summary>
        /// When this is not overridden, the one string is passed on to the Java implementation.
        /// </summary>
        [Register("onAppOpenAdClicked", "(Ljava/lang/String;)V", "GetOnAppOpenAdClicked_Ljava_lang_String_Handler")]
        public virtual unsafe void OnAppOpenAdClicked(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onAppOpenAdClicked.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Frees the local reference created at the top of the method, on success and on
                // failure alike.
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        /// <summary>
        /// Each one-string callback has its own getter and cache slot. A change to one does not
        /// affect the others.
        /// </summary>
        private static Delegate GetOnAppOpenAdClosed_Ljava_lang_String_Handler()
        {
            return cb_onAppOpenAdClosed_OnAppOpenAdClosed_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnAppOpenAdClosed_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnAppOpenAdClosed_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                // Dispatches virtually, so a subclass override of OnAppOpenAdClosed receives the
                // placement id Java passed.
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                self.OnAppOpenAdClosed(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        /// <summary>
        /// Java name, signature and handler name must stay consistent with the getter above and the
        /// Java class.
        /// </summary>
        [Register("onAppOpenAdClosed", "(Ljava/lang/String;)V", "GetOnAppOpenAdClosed_Ljava_lang_String_Handler")]
        public virtual unsafe void OnAppOpenAdClosed(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onAppOpenAdClosed.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnAppOpenAdLoaded_Ljava_lang_String_Handler()
        {
            // The cache field, the delegate target and this getter's name must all refer to the
            // same callback. Otherwise Java calls to onAppOpenAdLoaded would reach a different C#
            // method.
            return cb_onAppOpenAdLoaded_OnAppOpenAdLoaded_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnAppOpenAdLoaded_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnAppOpenAdLoaded_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            // Same guard as in the other entry points: when the runtime refuses the transition,
            // the callback is dropped without running C# code.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                self.OnAppOpenAdLoaded(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onAppOpenAdLoaded", "(Ljava/lang/String;)V", "GetOnAppOpenAdLoaded_Ljava_lang_String_Handler")]
        public virtual unsafe void OnAppOpenAdLoaded(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                // The key must be exactly the Java method name, a dot and "(Ljava/lang/String;)V".
                // A misspelling fails only when the method is called.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onAppOpenAdLoaded.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnAppOpenAdShown_Ljava_lang_String_Handler()
        {
            // Builds and caches the delegate for onAppOpenAdShown on first request.
            return cb_onAppOpenAdShown_OnAppOpenAdShown_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnAppOpenAdShown_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnAppOpenAdShown_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                // Runs the subclass override of OnAppOpenAdShown if one exists. An exception from
                // it is handled by the catch below.
                self.OnAppOpenAdShown(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onAppOpenAdShown", "(Ljava/lang/String;)V", "GetOnAppOpenAdShown_Ljava_lang_String_Handler")]
        public virtual unsafe void OnAppOpenAdShown(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onAppOpenAdShown.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnInterstitialAdClicked_Ljava_lang_String_Handler()
        {
            // Interstitial callbacks follow the same pattern as the app-open ones, with their own
            // cache slots.
            return cb_onInterstitialAdClicked_OnInterstitialAdClicked_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnInterstitialAdClicked_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnInterstitialAdClicked_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                // Passes the converted placement id to the virtual interstitial click callback.
                self.OnInterstitialAdClicked(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onInterstitialAdClicked", "(Ljava/lang/String;)V", "GetOnInterstitialAdClicked_Ljava_lang_String_Handler")]
        public virtual unsafe void OnInterstitialAdClicked(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                // Reaches the Java interstitial click method through the shared member table.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onInterstitialAdClicked.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnInterstitialAdClosed_Ljava_lang_String_Handler()
        {
            return cb_onInterstitialAdClosed_OnInterstitialAdClosed_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnInterstitialAdClosed_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnInterstitialAdClosed_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                // Dispatches the interstitial close event to the managed override.
                self.OnInterstitialAdClosed(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onInterstitialAdClosed", "(Ljava/lang/String;)V", "GetOnInterstitialAdClosed_Ljava_lang_String_Handler")]
        public virtual unsafe void OnInterstitialAdClosed(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onInterstitialAdClosed.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnInterstitialAdLoaded_Ljava_lang_String_Handler()
        {
            // Cached delegate for the interstitial load callback.
            return cb_onInterstitialAdLoaded_OnInterstitialAdLoaded_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnInterstitialAdLoaded_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnInterstitialAdLoaded_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                // A throwing override is caught below, so Java code after the
                // onInterstitialAdLoaded call still runs normally from the JNI side.
                self.OnInterstitialAdLoaded(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onInterstitialAdLoaded", "(Ljava/lang/String;)V", "GetOnInterstitialAdLoaded_Ljava_lang_String_Handler")]
        public virtual unsafe void OnInterstitialAdLoaded(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onInterstitialAdLoaded.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnInterstitialAdShown_Ljava_lang_String_Handler()
        {
            // Cached delegate for the interstitial shown callback.
            return cb_onInterstitialAdShown_OnInterstitialAdShown_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnInterstitialAdShown_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnInterstitialAdShown_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                self.OnInterstitialAdShown(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onInterstitialAdShown", "(Ljava/lang/String;)V", "GetOnInterstitialAdShown_Ljava_lang_String_Handler")]
        public virtual unsafe void OnInterstitialAdShown(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                // Passes the single string on to the Java interstitial shown method.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onInterstitialAdShown.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnRewardedAdClicked_Ljava_lang_String_Handler()
        {
            // Rewarded callbacks follow the same pattern. Only the close callback differs in
            // shape.
            return cb_onRewardedAdClicked_OnRewardedAdClicked_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnRewardedAdClicked_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnRewardedAdClicked_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                // Dispatches the rewarded click to the managed override.
                self.OnRewardedAdClicked(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onRewardedAdClicked", "(Ljava/lang/String;)V", "GetOnRewardedAdClicked_Ljava_lang_String_Handler")]
        public virtual unsafe void OnRewardedAdClicked(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onRewardedAdClicked.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnRewardedAdClosed_Ljava_lang_String_ZHandler()
        {
            return cb_onRewardedAdClosed_OnRewardedAdClosed_Ljava_lang_String_Z_V ??= new _JniMarshal_PPLB_V(n_OnRewardedAdClosed_Ljava_lang_String_Z);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnRewardedAdClosed_Ljava_lang_String_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId, sbyte native_isRewarded)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                // Any nonzero byte counts as true. For example, 1 gives true and 0 gives false.
                bool isRewarded = native_isRewarded != 0;
                self.OnRewardedAdClosed(placementId, isRewarded);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        /// <summary>
        /// The Z in the signature is the JNI code for the boolean parameter. Changing the parameter
        /// list means changing this signature, the invoke key and the getter's delegate type
        /// together.
        /// </summary>
        [Register("onRewardedAdClosed", "(Ljava/lang/String;Z)V", "GetOnRewardedAdClosed_Ljava_lang_String_ZHandler")]
        public virtual unsafe void OnRewardedAdClosed(string placementId, bool isRewarded)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                // Two argument slots in signature order: the string reference, then the boolean.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_placementId);
                // The boolean is passed as the byte 1 or 0, the JNI form of true and false.
                args[1] = new JniArgumentValue((sbyte)(isRewarded ? 1 : 0));
                _members.InstanceMethods.InvokeVirtualVoidMethod("onRewardedAdClosed.(Ljava/lang/String;Z)V", this, args);
            }
            finally
            {
                // Only the string needs releasing. The boolean was passed by value and holds no
                // reference.
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnRewardedAdLoaded_Ljava_lang_String_Handler()
        {
            // Cached delegate for the rewarded load callback.
            return cb_onRewardedAdLoaded_OnRewardedAdLoaded_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnRewardedAdLoaded_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnRewardedAdLoaded_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                // Dispatches the rewarded load event to the managed override.
                self.OnRewardedAdLoaded(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onRewardedAdLoaded", "(Ljava/lang/String;)V", "GetOnRewardedAdLoaded_Ljava_lang_String_Handler")]
        public virtual unsafe void OnRewardedAdLoaded(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                // Reaches the Java rewarded load method through the shared member table.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onRewardedAdLoaded.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }

        private static Delegate GetOnRewardedAdShown_Ljava_lang_String_Handler()
        {
            // Cached delegate for the rewarded shown callback, the last of the thirteen slots
            // declared at the top of the class.
            return cb_onRewardedAdShown_OnRewardedAdShown_Ljava_lang_String__V ??= new _JniMarshal_PPL_V(n_OnRewardedAdShown_Ljava_lang_String_);
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnRewardedAdShown_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out JniTransition transition, out JniRuntime runtime))
                return;

            try
            {
                MiraliaListener self = Java.Lang.Object.GetObject<MiraliaListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                // Runs the subclass override of OnRewardedAdShown. Its exceptions go to the
                // runtime through the catch below.
                self.OnRewardedAdShown(placementId);
            }
            catch (Exception ex)
            {
                runtime.OnUserUnhandledException(ref transition, ex);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        [Register("onRewardedAdShown", "(Ljava/lang/String;)V", "GetOnRewardedAdShown_Ljava_lang_String_Handler")]
        public virtual unsafe void OnRewardedAdShown(string placementId)
        {
            IntPtr native_placementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_placementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onRewardedAdShown.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Releases the placement id reference whether or not the Java call succeeded.
                JNIEnv.DeleteLocalRef(native_placementId);
            }
        }
    }
}
