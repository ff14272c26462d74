/*
 * Exposes Java classes of an Android ad SDK to managed code as thin JNI wrappers. Each class keeps
 * a static JniPeerMembers table for its Java class, and every member resolves a Java field or
 * method by a "name.signature" key through it. Calls with arguments pack them into a
 * stack-allocated JniArgumentValue array, and returned local references become managed strings or
 * wrapper objects. The three adapter classes share the AdPlatformBridge shape, the native-ad class
 * adds field accessors and a path for Java to call back into an overridden RecordImpression, and
 * the activity class forwards lifecycle and back-navigation calls. Constructors create the Java
 * object before running its constructor, and GC.KeepAlive holds wrapper arguments until each call
 * returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Com.Miralia.Sdk;

namespace Com.Miralia.Sdk.Networks.Ironsource
{
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper class is
    /// produced for this managed type.
    /// </summary>
    [Register("com/miralia/sdk/networks/ironsource/ISNetwork", DoNotGenerateAcw = true)]
    public sealed class ISNetwork : AdPlatformBridge
    {
        /// <summary>
        /// Members are resolved through this table by keys such as "a.(Z)V", and lookups are cached
        /// per class instead of repeated on every call.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/networks/ironsource/ISNetwork", typeof(ISNetwork));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base wrapper which Java class and managed type
        /// this binding stands for, and the runtime compares an instance's actual type against them
        /// when choosing how to dispatch calls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used when the runtime wraps an existing Java object; transfer says whether the wrapper
        /// takes over the given reference or only borrows it.
        /// </summary>
        internal ISNetwork(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public unsafe ISNetwork() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object was already attached during base construction,
            // so a second one must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // Order matters: StartCreateInstance allocates the Java object for GetType(),
            // SetHandle takes over that local reference, and only then can FinishCreateInstance
            // run the Java no-argument constructor on this. Without SetHandle, Handle would still
            // be zero for that call.
            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// The abstract invoke dispatches on the Java object's runtime class, so a Java override of
        /// "a" is what runs.
        /// </summary>
        [Register("a", "(Z)V", "")]
        public override unsafe void SetActive(bool loggingEnabled)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(loggingEnabled);
            _members.InstanceMethods.InvokeAbstractVoidMethod("a.(Z)V", this, args);
        }

        /// <summary>
        /// Shares the Java name "a" with SetActive; only the signature string tells the two methods
        /// apart.
        /// </summary>
        [Register("a", "(Lcom/miralia/sdk/networks/ironsource/ISNetwork;)V", "")]
        public static unsafe void PrepareNetwork(ISNetwork network)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null wrapper reaches Java as a null reference instead of throwing here.
                args[0] = new JniArgumentValue(network == null ? IntPtr.Zero : network.Handle);
                _members.StaticMethods.InvokeVoidMethod("a.(Lcom/miralia/sdk/networks/ironsource/ISNetwork;)V", args);
            }
            finally
            {
                // Keeps the wrapper reachable until the call returns, so its finalizer cannot
                // release the Java reference while Java still uses the handle read above.
                GC.KeepAlive(network);
            }
        }

        /// <summary>
        /// The nonvirtual invoke runs the implementation declared on this Java class, even if the
        /// runtime class overrides "b".
        /// </summary>
        [Register("b", "(Z)V", "")]
        public unsafe void SetEnabledFlag(bool enabled)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(enabled);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("b.(Z)V", this, args);
        }

        [Register("c", "()Lcom/miralia/sdk/Y0;", "")]
        public override unsafe AdLoaderBase GetState()
        {
            var result = _members.InstanceMethods.InvokeAbstractObjectMethod("c.()Lcom/miralia/sdk/Y0;", this, null);
            // TransferLocalRef hands the returned local reference to the lookup, which frees it. A
            // null Java result yields null, and the trailing ! only silences the compile-time
            // nullability check.
            return Java.Lang.Object.GetObject<AdLoaderBase>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        [Register("j", "()V", "")]
        public override unsafe void Reset()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("j.()V", this, null);
        }

        [Register("p", "()Z", "")]
        public unsafe bool IsAvailable()
        {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("p.()Z", this, null);
        }
    }
}

namespace Com.Miralia.Sdk.Networks.Charboost
{
    /// <summary>
    /// Same layout as the first adapter, but it has only the four members overridden from
    /// AdPlatformBridge: there is no static preparation call, enabled flag or availability check.
    /// </summary>
    [Register("com/miralia/sdk/networks/charboost/ChartboostAdapter", DoNotGenerateAcw = true)]
    public sealed class ChartboostAdapter : AdPlatformBridge
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/networks/charboost/ChartboostAdapter", typeof(ChartboostAdapter));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal ChartboostAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public unsafe ChartboostAdapter() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Each adapter has its own _members table, so the same key "a.(Z)V" resolves against a
        /// different Java class here.
        /// </summary>
        [Register("a", "(Z)V", "")]
        public override unsafe void SetActive(bool loggingEnabled)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(loggingEnabled);
            _members.InstanceMethods.InvokeAbstractVoidMethod("a.(Z)V", this, args);
        }

        [Register("c", "()Lcom/miralia/sdk/Y0;", "")]
        public override unsafe AdLoaderBase GetState()
        {
            var result = _members.InstanceMethods.InvokeAbstractObjectMethod("c.()Lcom/miralia/sdk/Y0;", this, null);
            return Java.Lang.Object.GetObject<AdLoaderBase>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        [Register("j", "()V", "")]
        public override unsafe void Reset()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("j.()V", this, null);
        }
    }
}

namespace Com.Miralia.Sdk.Networks.Admob
{
    /// <summary>
    /// Third adapter with the same four members as the second; the native-ad class below is a
    /// separate Java class.
    /// </summary>
    [Register("com/miralia/sdk/networks/admob/AdMobAdapter", DoNotGenerateAcw = true)]
    public sealed class AdMobAdapter : AdPlatformBridge
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/networks/admob/AdMobAdapter", typeof(AdMobAdapter));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal AdMobAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public unsafe AdMobAdapter() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("a", "(Z)V", "")]
        public override unsafe void SetActive(bool loggingEnabled)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(loggingEnabled);
            _members.InstanceMethods.InvokeAbstractVoidMethod("a.(Z)V", this, args);
        }

        [Register("c", "()Lcom/miralia/sdk/Y0;", "")]
        public override unsafe AdLoaderBase GetState()
        {
            var result = _members.InstanceMethods.InvokeAbstractObjectMethod("c.()Lcom/miralia/sdk/Y0;", this, null);
            return Java.Lang.Object.GetObject<AdLoaderBase>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        [Register("j", "()V", "")]
        public override unsafe void Reset()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("j.()V", this, null);
        }
    }

    /// <summary>
    /// Java calls to recordImpression reach a managed override through n_RecordImpression, while
    /// the other members read fields or call getters on the Java object.
    /// </summary>
    [Register("com/miralia/sdk/networks/admob/AdMobNativeAd", DoNotGenerateAcw = true)]
    public abstract class AdMobNativeAd : NativeAd
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/networks/admob/AdMobNativeAd", typeof(AdMobNativeAd));

        /// <summary>
        /// Cached in a static field so the delegate handed to the runtime stays reachable and is
        /// reused after its first creation.
        /// </summary>
        static Delegate? recordImpressionHandler;

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        protected AdMobNativeAd(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The third Register argument names GetRecordImpressionHandler as the connector the
        /// runtime calls to obtain the native callback.
        /// </summary>
        [Register("recordImpression", "()V", "GetRecordImpressionHandler")]
        public abstract void RecordImpression();

        /// <summary>
        /// A Register attribute without a signature marks a Java field, so each access reads or
        /// writes the field directly and nothing is cached on the managed side.
        /// </summary>
        [Register("b")]
        public string? Title
        {
            get => GetStringField("b.Ljava/lang/String;");
            set => SetStringField("b.Ljava/lang/String;", value);
        }

        [Register("c")]
        public string? Body
        {
            get => GetStringField("c.Ljava/lang/String;");
            set => SetStringField("c.Ljava/lang/String;", value);
        }

        [Register("d")]
        public string? Store
        {
            get => GetStringField("d.Ljava/lang/String;");
            set => SetStringField("d.Ljava/lang/String;", value);
        }

        [Register("e")]
        public string? Price
        {
            get => GetStringField("e.Ljava/lang/String;");
            set => SetStringField("e.Ljava/lang/String;", value);
        }

        /// <summary>
        /// Drawable fields use separate helpers because their values are wrapped as objects instead
        /// of converted to strings.
        /// </summary>
        [Register("f")]
        public Drawable? Logo
        {
            get => GetDrawableField("f.Landroid/graphics/drawable/Drawable;");
            set => SetDrawableField("f.Landroid/graphics/drawable/Drawable;", value);
        }

        [Register("g")]
        public Drawable? CoverImage
        {
            get => GetDrawableField("g.Landroid/graphics/drawable/Drawable;");
            set => SetDrawableField("g.Landroid/graphics/drawable/Drawable;", value);
        }

        /// <summary>
        /// These getter-only properties call Java methods instead of reading fields, and no setters
        /// are bound for them.
        /// </summary>
        public string? Advertiser
        {
            [Register("getAdvertiser", "()Ljava/lang/String;", "")]
            get => InvokeStringGetter("getAdvertiser.()Ljava/lang/String;");
        }

        public string? CallToAction
        {
            [Register("getCallToAction", "()Ljava/lang/String;", "")]
            get => InvokeStringGetter("getCallToAction.()Ljava/lang/String;");
        }

        public string? Description
        {
            [Register("getDescription", "()Ljava/lang/String;", "")]
            get => InvokeStringGetter("getDescription.()Ljava/lang/String;");
        }

        public string? Headline
        {
            [Register("getHeadline", "()Ljava/lang/String;", "")]
            get => InvokeStringGetter("getHeadline.()Ljava/lang/String;");
        }

        /// <summary>
        /// Works like the string getters, but wraps the result as a Drawable; a null Java result
        /// gives null.
        /// </summary>
        public unsafe Drawable? Icon
        {
            [Register("getIcon", "()Landroid/graphics/drawable/Drawable;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getIcon.()Landroid/graphics/drawable/Drawable;", this, null);
                return Java.Lang.Object.GetObject<Drawable>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Drawable? Image
        {
            [Register("getImage", "()Landroid/graphics/drawable/Drawable;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getImage.()Landroid/graphics/drawable/Drawable;", this, null);
                return Java.Lang.Object.GetObject<Drawable>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setImage", "(Landroid/graphics/drawable/Drawable;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null value is passed as a Java null reference, and the KeepAlive below
                    // holds the drawable until Java has received it.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setImage.(Landroid/graphics/drawable/Drawable;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// JNIEnv.GetString converts the field value and releases the local reference, returning
        /// null for a null field.
        /// </summary>
        string? GetStringField(string fieldId)
        {
            var reference = _members.InstanceFields.GetObjectValue(fieldId, this);
            return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        void SetStringField(string fieldId, string? value)
        {
            // NewString yields a local reference that only this method owns. After SetValue the
            // Java field holds its own reference, so deleting the local one leaves the stored
            // string intact.
            IntPtr handle = JNIEnv.NewString(value);
            try
            {
                _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(handle));
            }
            finally
            {
                // Deleting in finally releases the local reference even if SetValue throws, so
                // repeated sets do not fill the thread's local reference table.
                JNIEnv.DeleteLocalRef(handle);
            }
        }

        Drawable? GetDrawableField(string fieldId)
        {
            var reference = _members.InstanceFields.GetObjectValue(fieldId, this);
            return Java.Lang.Object.GetObject<Drawable>(reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        void SetDrawableField(string fieldId, Drawable? value)
        {
            // ToLocalJniHandle gives a fresh local reference to the drawable's Java object, or
            // zero for null, and it is deleted afterwards just as for strings.
            IntPtr handle = JNIEnv.ToLocalJniHandle(value);
            try
            {
                _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(handle));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(handle);
            }
        }

        /// <summary>
        /// Shared by the four string getters: a nonvirtual call with no arguments, then conversion
        /// of the returned local reference.
        /// </summary>
        unsafe string? InvokeStringGetter(string methodId)
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetRecordImpressionHandler()
        {
            // ??= creates the delegate only while the field is null. _JniMarshal_PP_V matches a
            // native function that takes the JNI environment and the object handle and returns
            // nothing.
            return recordImpressionHandler ??= new _JniMarshal_PP_V(n_RecordImpression);
        }

        /// <summary>
        /// Entry point Java calls when recordImpression runs on an object bound to a managed
        /// subclass.
        /// </summary>
        [DebuggerDisableUserUnhandledExceptions]
        static void n_RecordImpression(IntPtr jnienv, IntPtr nativeThis)
        {
            // If the marshal transition cannot start, the method returns without running any
            // managed code.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;

            try
            {
                // DoNotTransfer is used because nativeThis belongs to the calling JNI frame and
                // the wrapper only borrows it.
                var ad = Java.Lang.Object.GetObject<AdMobNativeAd>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
                ad!.RecordImpression();
            }
            catch (Exception e)
            {
                // The exception is handed to the runtime instead of propagating, because a managed
                // exception must not unwind across the native JNI frame.
                runtime.OnUserUnhandledException(ref transition, e);
            }
            finally
            {
                // Closes the transition on both normal and exceptional exit.
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }
    }

    /// <summary>
    /// Concrete type registered under the same Java class name. It gives the runtime something to
    /// instantiate when wrapping a Java object of that class, since the abstract base cannot be
    /// created.
    /// </summary>
    [Register("com/miralia/sdk/networks/admob/AdMobNativeAd", DoNotGenerateAcw = true)]
    internal class AdMobNativeAdInvoker : AdMobNativeAd
    {
        /// <summary>
        /// Keyed on the invoker type, so ThresholdType reports the invoker and not the abstract
        /// base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/networks/admob/AdMobNativeAd", typeof(AdMobNativeAdInvoker));

        public AdMobNativeAdInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Uses virtual dispatch, so the Java object's own recordImpression implementation runs.
        /// </summary>
        [Register("recordImpression", "()V", "GetRecordImpressionHandler")]
        public override unsafe void RecordImpression()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("recordImpression.()V", this, null);
        }
    }
}

namespace Com.Miralia.Sdk.Networks.Miralia
{
    /// <summary>
    /// Derives from Activity directly, not from the adapter base, and forwards lifecycle and
    /// back-navigation calls to its Java class.
    /// </summary>
    [Register("com/miralia/sdk/networks/miralia/AdActivity", DoNotGenerateAcw = true)]
    public sealed class AdActivity : Android.App.Activity
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/networks/miralia/AdActivity", typeof(AdActivity));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal AdActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public unsafe AdActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("a", "()V", "")]
        public unsafe void Dismiss()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("a.()V", this, null);
        }

        /// <summary>
        /// Returns a Java callback object wrapped through the back-invoked-callback interface; a
        /// null result gives null.
        /// </summary>
        [Register("a", "(Lcom/miralia/sdk/networks/miralia/AdActivity;)Landroid/window/OnBackInvokedCallback;", "")]
        public static unsafe Android.Window.IOnBackInvokedCallback? RegisterBackCallback(AdActivity activity)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                var result = _members.StaticMethods.InvokeObjectMethod("a.(Lcom/miralia/sdk/networks/miralia/AdActivity;)Landroid/window/OnBackInvokedCallback;", args);
                return Java.Lang.Object.GetObject<Android.Window.IOnBackInvokedCallback>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(activity);
            }
        }

        /// <summary>
        /// Sends the activity handle, or a Java null, together with the int it unchanged.
        /// </summary>
        [Register("a", "(Lcom/miralia/sdk/networks/miralia/AdActivity;I)V", "")]
        public static unsafe void ProcessBackPress(AdActivity activity, int it)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                args[1] = new JniArgumentValue(it);
                _members.StaticMethods.InvokeVoidMethod("a.(Lcom/miralia/sdk/networks/miralia/AdActivity;I)V", args);
            }
            finally
            {
                GC.KeepAlive(activity);
            }
        }

        /// <summary>
        /// Takes the Java type O, which is bound here as EventCallbacks; null is sent as a Java
        /// null.
        /// </summary>
        [Register("a", "(Lcom/miralia/sdk/O;)V", "")]
        public unsafe void SetController(EventCallbacks newController)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(newController == null ? IntPtr.Zero : newController.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("a.(Lcom/miralia/sdk/O;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(newController);
            }
        }

        /// <summary>
        /// Like the other static helpers, it accepts a null activity and passes it on as a Java
        /// null.
        /// </summary>
        [Register("b", "(Lcom/miralia/sdk/networks/miralia/AdActivity;)V", "")]
        public static unsafe void CleanUp(AdActivity activity)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                _members.StaticMethods.InvokeVoidMethod("b.(Lcom/miralia/sdk/networks/miralia/AdActivity;)V", args);
            }
            finally
            {
                GC.KeepAlive(activity);
            }
        }

        /// <summary>
        /// Instance counterpart of RegisterBackCallback that calls "c" nonvirtually. Its result is
        /// declared non-null, but the ! performs no runtime check.
        /// </summary>
        [Register("c", "()Landroid/window/OnBackInvokedCallback;", "")]
        public unsafe Android.Window.IOnBackInvokedCallback GetBackInvokedCallback()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("c.()Landroid/window/OnBackInvokedCallback;", this, null);
            return Java.Lang.Object.GetObject<Android.Window.IOnBackInvokedCallback>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// new hides Activity's virtual OnCreate instead of overriding it, so this method runs only
        /// through references typed as this class; calls made through an Activity reference bind to
        /// the base method.
        /// </summary>
        [Register("onCreate", "(Landroid/os/Bundle;)V", "")]
        public new unsafe void OnCreate(Bundle? savedInstanceState)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(savedInstanceState == null ? IntPtr.Zero : savedInstanceState.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("onCreate.(Landroid/os/Bundle;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(savedInstanceState);
            }
        }

        /// <summary>
        /// Like OnCreate, these three lifecycle methods hide the base methods instead of overriding
        /// them, and each forwards its call with no arguments.
        /// </summary>
        [Register("onDestroy", "()V", "")]
        public new unsafe void OnDestroy()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("onDestroy.()V", this, null);
        }

        [Register("onPause", "()V", "")]
        public new unsafe void OnPause()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("onPause.()V", this, null);
        }

        [Register("onResume", "()V", "")]
        public new unsafe void OnResume()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("onResume.()V", this, null);
        }
    }
}
