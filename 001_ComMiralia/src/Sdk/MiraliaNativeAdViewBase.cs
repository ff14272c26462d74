/*
 * Exposes a Java native-ad view class to C# as a FrameLayout subclass, routing its members through
 * JNI via one shared JniPeerMembers table. Field properties read and write Java instance fields
 * directly by name and type signature. View-slot properties call Java getters and setters
 * nonvirtually, and two static helpers call Java static methods. Virtual methods also run the
 * other way: each is registered with a connector that gives Java a cached delegate, whose n_
 * handler finds the managed peer and calls the C# method, so a managed subclass's override runs.
 * Constructors create the Java object and bind its handle to this peer, and every other member
 * then acts on that handle.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Miralia.Sdk
{
    /// <summary>
    /// DoNotGenerateAcw tells the build that the Java class already exists, so no Java callable
    /// wrapper is generated for this type itself; managed subclasses still get one.
    /// </summary>
    [Register("com/miralia/sdk/MiraliaNativeAdViewBase", DoNotGenerateAcw = true)]
    public class MiraliaNativeAdViewBase : FrameLayout
    {
        /// <summary>
        /// Single lookup table for the Java class com/miralia/sdk/MiraliaNativeAdViewBase. Every
        /// field access, method call and constructor below resolves its JNI IDs through it by
        /// "name.signature" keys, so a key that does not match the Java class fails at call time,
        /// not at compile time.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/MiraliaNativeAdViewBase", typeof(MiraliaNativeAdViewBase));

        /// <summary>
        /// Each of these static fields holds the delegate built by one connector method below.
        /// Keeping it in a static field stops the delegate from being collected while Java can
        /// still call through it.
        /// </summary>
        private static Delegate cb_loadAd_LoadAd_V;
        private static Delegate cb_loadAd_LoadAd_Ljava_lang_String__V;
        private static Delegate cb_onAttachedToWindow_OnAttachedToWindow_V;
        private static Delegate cb_onDetachedFromWindow_OnDetachedFromWindow_V;
        private static Delegate cb_setListener_SetListener_Lcom_miralia_sdk_MiraliaAdListener__V;
        private static Delegate cb_setNativeAdLayout_SetNativeAdLayout_I_V;
        private static Delegate cb_setPlacementId_SetPlacementId_Ljava_lang_String__V;

        /// <summary>
        /// Maps this property to the Java instance field named c. The getter and setter access the
        /// field directly, with no Java getter or setter involved.
        /// </summary>
        [Register("c")]
        public TextView PriceView
        {
            get
            {
                // Field keys are the field name, a dot, then the JNI type signature. Here
                // "c.Landroid/widget/TextView;" means field c of type android.widget.TextView.
                var reference = _members.InstanceFields.GetObjectValue("c.Landroid/widget/TextView;", this);
                // TransferLocalRef hands the local reference from GetObjectValue to the wrapper
                // lookup, which releases it. A null Java field yields a zero handle and so a null
                // result.
                return Java.Lang.Object.GetObject<TextView>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Creates a JNI local reference for the managed view. A null value gives a zero
                // handle, which stores Java null in the field.
                IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    // The JVM field keeps its own reference to the object once set, which is why
                    // the local reference can be dropped right after.
                    _members.InstanceFields.SetValue("c.Landroid/widget/TextView;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    // Deleted in finally so the local reference is released even if SetValue
                    // throws, since local references are limited per JNI frame.
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Same direct-field pattern as PriceView, bound to the Java field d of type TextView.
        /// </summary>
        [Register("d")]
        public TextView StoreView
        {
            get
            {
                var reference = _members.InstanceFields.GetObjectValue("d.Landroid/widget/TextView;", this);
                return Java.Lang.Object.GetObject<TextView>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("d.Landroid/widget/TextView;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Same direct-field pattern, bound to the Java field e of type android.widget.Button, so
        /// the key's signature differs from the TextView fields.
        /// </summary>
        [Register("e")]
        public Button ClickButton
        {
            get
            {
                var reference = _members.InstanceFields.GetObjectValue("e.Landroid/widget/Button;", this);
                return Java.Lang.Object.GetObject<Button>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("e.Landroid/widget/Button;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Same direct-field pattern, bound to the Java field f of type android.widget.ImageView.
        /// </summary>
        [Register("f")]
        public ImageView MainImageView
        {
            get
            {
                var reference = _members.InstanceFields.GetObjectValue("f.Landroid/widget/ImageView;", this);
                return Java.Lang.Object.GetObject<ImageView>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("f.Landroid/widget/ImageView;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Same direct-field pattern, bound to the Java field g whose type is the SDK's own
        /// NativeAd class.
        /// </summary>
        [Register("g")]
        public NativeAd AdData
        {
            get
            {
                var reference = _members.InstanceFields.GetObjectValue("g.Lcom/miralia/sdk/NativeAd;", this);
                return Java.Lang.Object.GetObject<NativeAd>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("g.Lcom/miralia/sdk/NativeAd;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Direct access to the Java String field h, converting between .NET and Java strings on
        /// each read and write.
        /// </summary>
        [Register("h")]
        public string PlacementId
        {
            get
            {
                var reference = _members.InstanceFields.GetObjectValue("h.Ljava/lang/String;", this);
                // GetString builds a .NET string from the Java string and, with TransferLocalRef,
                // releases the local reference afterwards.
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // NewString creates a fresh Java string local reference from the .NET value, which
                // the field then references on its own.
                IntPtr valueHandle = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("h.Ljava/lang/String;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Same direct-field pattern, bound to the Java field i of the SDK's MiraliaAdListener
        /// type.
        /// </summary>
        [Register("i")]
        public MiraliaAdListener Listener
        {
            get
            {
                var reference = _members.InstanceFields.GetObjectValue("i.Lcom/miralia/sdk/MiraliaAdListener;", this);
                return Java.Lang.Object.GetObject<MiraliaAdListener>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("i.Lcom/miralia/sdk/MiraliaAdListener;", this, new JniObjectReference(valueHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(valueHandle);
                }
            }
        }

        /// <summary>
        /// Primitive boolean field j; "Z" is the JNI boolean signature. Primitives travel by value,
        /// so no references need creating or deleting.
        /// </summary>
        [Register("j")]
        public bool IsAttached
        {
            get { return _members.InstanceFields.GetBooleanValue("j.Z", this); }
            set { _members.InstanceFields.SetValue("j.Z", this, value); }
        }

        /// <summary>
        /// Primitive boolean field k, read and written by value in the same way as IsAttached.
        /// </summary>
        [Register("k")]
        public bool IsVisibleToUser
        {
            get { return _members.InstanceFields.GetBooleanValue("k.Z", this); }
            set { _members.InstanceFields.SetValue("k.Z", this, value); }
        }

        /// <summary>
        /// Primitive int field l; "I" is the JNI int signature.
        /// </summary>
        [Register("l")]
        public int LayoutId
        {
            get { return _members.InstanceFields.GetInt32Value("l.I", this); }
            set { _members.InstanceFields.SetValue("l.I", this, value); }
        }

        /// <summary>
        /// Handle of the Java class reference held by _members, for other binding code in this
        /// assembly that needs the raw class.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the binding runtime this class's lookup table, so base-class code resolves members
        /// against the right Java class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle the runtime compares with the instance's class when deciding how to
        /// dispatch calls for this type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass in that same dispatch decision.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, for example when
        /// GetObject&lt;MiraliaNativeAdViewBase&gt; meets a reference without a managed peer. The
        /// transfer value says whether this wrapper takes over the given reference.
        /// </summary>
        protected MiraliaNativeAdViewBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java view through its (Context) constructor and binds it to this managed
        /// object.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe MiraliaNativeAdViewBase(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            // A handle is already set when the Java side constructed the object and is activating
            // this peer. Creating a second Java object here would orphan the first, so the
            // constructor stops.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // One argument slot on the stack; a null context is passed as a Java null.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // Construction takes two steps. StartCreateInstance gets a Java reference for the
                // runtime type from GetType(), which may be a managed subclass with its own Java
                // wrapper class.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // Binds the new reference to this peer before the Java constructor runs, so Java
                // callbacks made during construction can already find this object.
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same signature and arguments on the reference
                // just bound.
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the context wrapper alive until the JNI calls finish, so its handle cannot
                // be released mid-call by finalization.
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Same two-step creation through the (Context, AttributeSet) constructor, used when the
        /// view is inflated from layout XML.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe MiraliaNativeAdViewBase(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // Two argument slots; either reference may be null and is then passed as Java
                // null.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Both reference arguments are kept alive until the JNI calls return.
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Same two-step creation, adding a default style attribute passed as a JNI int.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe MiraliaNativeAdViewBase(Context context, IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
                // An int goes by value, so only the two reference arguments need keeping alive
                // below.
                args[2] = new JniArgumentValue(defStyleAttr);
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Same two-step creation through the four-argument constructor, adding a default style
        /// resource.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
        public unsafe MiraliaNativeAdViewBase(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;II)V";
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // Four slots in constructor signature order: context, attrs, defStyleAttr,
                // defStyleRes.
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
                args[2] = new JniArgumentValue(defStyleAttr);
                args[3] = new JniArgumentValue(defStyleRes);
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Unlike the field properties above, these slot properties call Java getter and setter
        /// methods. They are neither virtual nor registered with connectors, so managed subclasses
        /// cannot override them.
        /// </summary>
        public unsafe TextView AdvertiserView
        {
            [Register("getAdvertiserView", "()Landroid/widget/TextView;", "")]
            get
            {
                // Nonvirtual invocation always runs this class's Java getter, even if a Java
                // subclass overrides it. A null argument pointer means the method takes no
                // arguments.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getAdvertiserView.()Landroid/widget/TextView;", this, null);
                // The returned local reference is handed over to the wrapper lookup and released;
                // a null return gives null.
                return Java.Lang.Object.GetObject<TextView>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setAdvertiserView", "(Landroid/widget/TextView;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null view becomes a zero handle, which the Java setter receives as null.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setAdvertiserView.(Landroid/widget/TextView;)V", this, args);
                }
                finally
                {
                    // Keeps the managed view alive until the Java setter returns.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same nonvirtual getter and setter pattern, typed as Button.
        /// </summary>
        public unsafe Button CallToActionView
        {
            [Register("getCallToActionView", "()Landroid/widget/Button;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getCallToActionView.()Landroid/widget/Button;", this, null);
                return Java.Lang.Object.GetObject<Button>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setCallToActionView", "(Landroid/widget/Button;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setCallToActionView.(Landroid/widget/Button;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same nonvirtual getter and setter pattern for a TextView slot.
        /// </summary>
        public unsafe TextView DescriptionView
        {
            [Register("getDescriptionView", "()Landroid/widget/TextView;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getDescriptionView.()Landroid/widget/TextView;", this, null);
                return Java.Lang.Object.GetObject<TextView>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setDescriptionView", "(Landroid/widget/TextView;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDescriptionView.(Landroid/widget/TextView;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same nonvirtual getter and setter pattern for a TextView slot.
        /// </summary>
        public unsafe TextView HeadlineView
        {
            [Register("getHeadlineView", "()Landroid/widget/TextView;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getHeadlineView.()Landroid/widget/TextView;", this, null);
                return Java.Lang.Object.GetObject<TextView>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setHeadlineView", "(Landroid/widget/TextView;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setHeadlineView.(Landroid/widget/TextView;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same nonvirtual getter and setter pattern, typed as ImageView.
        /// </summary>
        public unsafe ImageView IconView
        {
            [Register("getIconView", "()Landroid/widget/ImageView;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getIconView.()Landroid/widget/ImageView;", this, null);
                return Java.Lang.Object.GetObject<ImageView>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setIconView", "(Landroid/widget/ImageView;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setIconView.(Landroid/widget/ImageView;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same nonvirtual getter and setter pattern, typed as the general View.
        /// </summary>
        public unsafe View WrapperView
        {
            [Register("getWrapperView", "()Landroid/view/View;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getWrapperView.()Landroid/view/View;", this, null);
                return Java.Lang.Object.GetObject<View>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setWrapperView", "(Landroid/view/View;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setWrapperView.(Landroid/view/View;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Calls the Java static method a. The view is passed explicitly as the first argument,
        /// since a static call has no receiver object.
        /// </summary>
        [Register("a", "(Lcom/miralia/sdk/MiraliaNativeAdViewBase;Landroid/view/View;)V", "")]
        public static unsafe void BindAdView(MiraliaNativeAdViewBase this_0, View it)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(this_0 == null ? IntPtr.Zero : this_0.Handle);
                args[1] = new JniArgumentValue(it == null ? IntPtr.Zero : it.Handle);
                // Static calls take no instance and use the key
                // "a.(Lcom/miralia/sdk/MiraliaNativeAdViewBase;Landroid/view/View;)V", a name plus
                // its JNI signature.
                _members.StaticMethods.InvokeVoidMethod("a.(Lcom/miralia/sdk/MiraliaNativeAdViewBase;Landroid/view/View;)V", args);
            }
            finally
            {
                // Both arguments stay alive until the static call returns.
                GC.KeepAlive(this_0);
                GC.KeepAlive(it);
            }
        }

        /// <summary>
        /// Calls the Java static method b with a network-level ad object and a view, marshalled in
        /// the same way as BindAdView.
        /// </summary>
        [Register("b", "(Lcom/miralia/sdk/networks/miralia/MiraliaNativeAd;Landroid/view/View;)V", "")]
        public static unsafe void BindNativeAdToView(Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd _miraliaNativeAd, View it)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(_miraliaNativeAd == null ? IntPtr.Zero : _miraliaNativeAd.Handle);
                args[1] = new JniArgumentValue(it == null ? IntPtr.Zero : it.Handle);
                _members.StaticMethods.InvokeVoidMethod("b.(Lcom/miralia/sdk/networks/miralia/MiraliaNativeAd;Landroid/view/View;)V", args);
            }
            finally
            {
                GC.KeepAlive(_miraliaNativeAd);
                GC.KeepAlive(it);
            }
        }

        /// <summary>
        /// Connector named in LoadAd's Register attribute. The delegate is built on first request
        /// and reused on later ones.
        /// </summary>
        private static Delegate GetLoadAdHandler()
        {
            // _JniMarshal_PP_V matches a native callback taking the JNI environment and this
            // pointer, with no return value.
            if (cb_loadAd_LoadAd_V == null)
                cb_loadAd_LoadAd_V = new _JniMarshal_PP_V(n_LoadAd);
            return cb_loadAd_LoadAd_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_LoadAd(IntPtr jnienv, IntPtr native__this)
        {
            // If the marshal transition cannot begin, the call returns without running any managed
            // code.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;
            try
            {
                // DoNotTransfer because the this reference belongs to the Java caller's frame, so
                // the wrapper must not release it.
                var view = Java.Lang.Object.GetObject<MiraliaNativeAdViewBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                view.LoadAd();
            }
            catch (Exception exception)
            {
                // Exceptions are handed to the runtime instead of unwinding across the JNI
                // boundary, which native frames cannot carry.
                runtime.OnUserUnhandledException(ref transition, exception);
            }
            finally
            {
                // Ends the transition begun above on every path, including the exception path.
                JniEnvironment.EndMarshalMethod(ref transition);
            }
        }

        /// <summary>
        /// The third Register argument names the connector above, linking Java-side overrides to
        /// this method.
        /// </summary>
        [Register("loadAd", "()V", "GetLoadAdHandler")]
        public virtual unsafe void LoadAd()
        {
            // The call is virtual, and the runtime also uses the instance's type and the threshold
            // members for dispatch. An override calling base.LoadAd() reaches the Java
            // implementation instead of looping back into itself.
            _members.InstanceMethods.InvokeVirtualVoidMethod("loadAd.()V", this, null);
        }

        /// <summary>
        /// _JniMarshal_PPL_V adds one object-reference argument after the environment and this
        /// pointers.
        /// </summary>
        private static Delegate GetLoadAd_Ljava_lang_String_Handler()
        {
            if (cb_loadAd_LoadAd_Ljava_lang_String__V == null)
                cb_loadAd_LoadAd_Ljava_lang_String__V = new _JniMarshal_PPL_V(n_LoadAd_Ljava_lang_String_);
            return cb_loadAd_LoadAd_Ljava_lang_String__V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_LoadAd_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;
            try
            {
                var view = Java.Lang.Object.GetObject<MiraliaNativeAdViewBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java string belongs to the caller, so it is read with DoNotTransfer and not
                // released here.
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                view.LoadAd(placementId);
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

        /// <summary>
        /// Overload that passes a placement id string to Java's loadAd(String).
        /// </summary>
        [Register("loadAd", "(Ljava/lang/String;)V", "GetLoadAd_Ljava_lang_String_Handler")]
        public virtual unsafe void LoadAd(string placementId)
        {
            // Each call creates a new Java string local reference, deleted in finally even if the
            // Java method throws.
            IntPtr nativePlacementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativePlacementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("loadAd.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativePlacementId);
            }
        }

        /// <summary>
        /// Connector for the attach callback, reusing the parameterless _JniMarshal_PP_V shape.
        /// </summary>
        private static Delegate GetOnAttachedToWindowHandler()
        {
            if (cb_onAttachedToWindow_OnAttachedToWindow_V == null)
                cb_onAttachedToWindow_OnAttachedToWindow_V = new _JniMarshal_PP_V(n_OnAttachedToWindow);
            return cb_onAttachedToWindow_OnAttachedToWindow_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnAttachedToWindow(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;
            try
            {
                var view = Java.Lang.Object.GetObject<MiraliaNativeAdViewBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                view.OnAttachedToWindow();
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

        /// <summary>
        /// Declared new, not override, so it hides the inherited View member. A call through a
        /// View-typed reference binds to the inherited member instead of this one.
        /// </summary>
        [Register("onAttachedToWindow", "()V", "GetOnAttachedToWindowHandler")]
        public new virtual unsafe void OnAttachedToWindow()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onAttachedToWindow.()V", this, null);
        }

        /// <summary>
        /// Connector for the detach callback, built once and cached like the others.
        /// </summary>
        private static Delegate GetOnDetachedFromWindowHandler()
        {
            if (cb_onDetachedFromWindow_OnDetachedFromWindow_V == null)
                cb_onDetachedFromWindow_OnDetachedFromWindow_V = new _JniMarshal_PP_V(n_OnDetachedFromWindow);
            return cb_onDetachedFromWindow_OnDetachedFromWindow_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_OnDetachedFromWindow(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;
            try
            {
                var view = Java.Lang.Object.GetObject<MiraliaNativeAdViewBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                view.OnDetachedFromWindow();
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

        /// <summary>
        /// Also declared new, so it hides the inherited member in the same way as
        /// OnAttachedToWindow.
        /// </summary>
        [Register("onDetachedFromWindow", "()V", "GetOnDetachedFromWindowHandler")]
        public new virtual unsafe void OnDetachedFromWindow()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onDetachedFromWindow.()V", this, null);
        }

        /// <summary>
        /// Connector for setListener, using the one-object-argument delegate shape.
        /// </summary>
        private static Delegate GetSetListener_Lcom_miralia_sdk_MiraliaAdListener_Handler()
        {
            if (cb_setListener_SetListener_Lcom_miralia_sdk_MiraliaAdListener__V == null)
                cb_setListener_SetListener_Lcom_miralia_sdk_MiraliaAdListener__V = new _JniMarshal_PPL_V(n_SetListener_Lcom_miralia_sdk_MiraliaAdListener_);
            return cb_setListener_SetListener_Lcom_miralia_sdk_MiraliaAdListener__V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_SetListener_Lcom_miralia_sdk_MiraliaAdListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;
            try
            {
                var view = Java.Lang.Object.GetObject<MiraliaNativeAdViewBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Wraps the listener reference without taking ownership; a null Java listener
                // yields null.
                var listener = Java.Lang.Object.GetObject<MiraliaAdListener>(native_listener, JniHandleOwnership.DoNotTransfer);
                view.SetListener(listener);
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

        /// <summary>
        /// Passes the listener's handle to Java; a null listener is sent as Java null.
        /// </summary>
        [Register("setListener", "(Lcom/miralia/sdk/MiraliaAdListener;)V", "GetSetListener_Lcom_miralia_sdk_MiraliaAdListener_Handler")]
        public virtual unsafe void SetListener(MiraliaAdListener listener)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setListener.(Lcom/miralia/sdk/MiraliaAdListener;)V", this, args);
            }
            finally
            {
                // The listener wrapper stays alive until Java has received the reference.
                GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// _JniMarshal_PPI_V carries one int after the environment and this pointers.
        /// </summary>
        private static Delegate GetSetNativeAdLayout_IHandler()
        {
            if (cb_setNativeAdLayout_SetNativeAdLayout_I_V == null)
                cb_setNativeAdLayout_SetNativeAdLayout_I_V = new _JniMarshal_PPI_V(n_SetNativeAdLayout_I);
            return cb_setNativeAdLayout_SetNativeAdLayout_I_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_SetNativeAdLayout_I(IntPtr jnienv, IntPtr native__this, int resId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;
            try
            {
                var view = Java.Lang.Object.GetObject<MiraliaNativeAdViewBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The resource id arrives as a plain int and is passed through unchanged.
                view.SetNativeAdLayout(resId);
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

        /// <summary>
        /// Only an int goes to Java, so no references need releasing and no try block is used.
        /// </summary>
        [Register("setNativeAdLayout", "(I)V", "GetSetNativeAdLayout_IHandler")]
        public virtual unsafe void SetNativeAdLayout(int resId)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(resId);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setNativeAdLayout.(I)V", this, args);
        }

        /// <summary>
        /// Connector for setPlacementId, built once and cached.
        /// </summary>
        private static Delegate GetSetPlacementId_Ljava_lang_String_Handler()
        {
            if (cb_setPlacementId_SetPlacementId_Ljava_lang_String__V == null)
                cb_setPlacementId_SetPlacementId_Ljava_lang_String__V = new _JniMarshal_PPL_V(n_SetPlacementId_Ljava_lang_String_);
            return cb_setPlacementId_SetPlacementId_Ljava_lang_String__V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        private static void n_SetPlacementId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var transition, out var runtime))
                return;
            try
            {
                var view = Java.Lang.Object.GetObject<MiraliaNativeAdViewBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Converts the caller-owned Java string without releasing it.
                string placementId = JNIEnv.GetString(native_placementId, JniHandleOwnership.DoNotTransfer);
                view.SetPlacementId(placementId);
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

        /// <summary>
        /// Sends the placement id to Java's setPlacementId. This is a virtual method call, separate
        /// from writing the Java field h through PlacementId.
        /// </summary>
        [Register("setPlacementId", "(Ljava/lang/String;)V", "GetSetPlacementId_Ljava_lang_String_Handler")]
        public virtual unsafe void SetPlacementId(string placementId)
        {
            // New Java string for the call, released in finally whether or not the call succeeds.
            IntPtr nativePlacementId = JNIEnv.NewString(placementId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativePlacementId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setPlacementId.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativePlacementId);
            }
        }
    }
}
