/*
 * Wraps the Java class com/miralia/sdk/MiraliaBannerAdViewBase, a FrameLayout subclass, so managed
 * code can construct it, read and write five of its instance fields, and call its methods through
 * JNI. Field properties reach the Java fields directly by name and JNI type signature. Method
 * wrappers pass arguments in stack-allocated JniArgumentValue arrays through the shared static
 * _members table. Each overridable method also has a handler getter and a static n_ entry point,
 * which the runtime uses so that Java calls reach a managed subclass's override. Local references
 * created for arguments are deleted in finally blocks, and managed arguments are kept alive until
 * each call returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']"
	[global::Android.Runtime.Register ("com/miralia/sdk/MiraliaBannerAdViewBase", DoNotGenerateAcw=true)]
	public class MiraliaBannerAdViewBase : global::Android.Widget.FrameLayout {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/field[@name='b']"
		[Register ("b")]
		public global::Com.Miralia.Sdk.MiraliaAdListener? BannerAdListener {
			// GetObjectValue returns a new local reference to the field's value; TransferLocalRef
			// hands it to GetObject, which returns the existing managed peer or a new wrapper and
			// releases the local reference. The trailing ! only silences the nullability warning,
			// so a null Java field still reads as null.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaAdListener> (_members.InstanceFields.GetObjectValue ("b.Lcom/miralia/sdk/MiraliaAdListener;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// ToLocalJniHandle makes a fresh local reference for value. The Java field holds
				// the object itself, not this reference, so the reference is deleted in finally
				// even if SetValue throws; otherwise it would stay in the thread's local reference
				// table.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("b.Lcom/miralia/sdk/MiraliaAdListener;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/field[@name='c']"
		[Register ("c")]
		public bool IsActive {
			get {
				// The id string is the field name, a dot, then its JNI type signature; Z is Java
				// boolean, so this reads and writes a primitive and there are no references to
				// manage.
				return _members.InstanceFields.GetBooleanValue ("c.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("c.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/field[@name='d']"
		[Register ("d")]
		public bool IsVisible {
			get {
				// Same boolean field access as IsActive, against the Java field d.
				return _members.InstanceFields.GetBooleanValue ("d.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("d.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/field[@name='e']"
		[Register ("e")]
		public bool IsPaused {
			get {
				// Same boolean field access as IsActive, against the Java field e.
				return _members.InstanceFields.GetBooleanValue ("e.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("e.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/field[@name='f']"
		[Register ("f")]
		public global::Com.Miralia.Sdk.MiraliaBannerCallback? BannerCallback {
			get {
				// Same ownership rules as BannerAdListener: the field read's local reference is
				// transferred to GetObject, and the setter deletes its own local reference in
				// finally.
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaBannerCallback> (_members.InstanceFields.GetObjectValue ("f.Lcom/miralia/sdk/MiraliaBannerCallback;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("f.Lcom/miralia/sdk/MiraliaBannerCallback;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/field[@name='g']"
		[Register ("g")]
		public string? PlacementId {
			get {
				// GetString copies the java.lang.String into a managed string, and
				// TransferLocalRef releases the local reference produced by the field read.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("g.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// NewString builds a new Java string from value; only the local reference is
				// deleted afterwards, and the field keeps the string object.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("g.Ljava/lang/String;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Hides FrameLayout's class_ref with this class's own jclass handle, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime this type's member table, so lookups made for this peer resolve
			// against com/miralia/sdk/MiraliaBannerAdViewBase and not FrameLayout.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType name the Java class and the managed type this
			// binding wraps; the runtime compares an instance's actual type against them to detect
			// a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	/// <summary>
	/// Holds the Java class reference and looks up field and method ids by their id strings for
	/// every member in this class; the JNI class name must match the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/MiraliaBannerAdViewBase", typeof (MiraliaBannerAdViewBase));

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over javaReference or only borrows it.
		/// </summary>
		protected MiraliaBannerAdViewBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MiraliaBannerAdViewBase (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the peer is already bound, as when Java itself constructs an
			// instance of a managed subclass; running the steps below again would create a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot per parameter in the JNI signature; a null context becomes a null Java
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// GetType() lets a managed subclass get an instance of its own Java class. In that
				// case the object is first allocated, then bound by SetHandle, which takes over
				// the local reference, and only then constructed by FinishCreateInstance, so
				// virtual calls made from the Java constructor can find this managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context reachable until the JNI calls return, because __args holds only
				// its raw handle and collecting the wrapper could invalidate that reference.
				GC.KeepAlive (context);
			}
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MiraliaBannerAdViewBase (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// attrs is an interface, so this cast throws InvalidCastException if its
				// implementation does not derive from Java.Lang.Object.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe MiraliaBannerAdViewBase (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// Primitive ints travel by value, so only context and attrs need GC.KeepAlive
				// below.
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		public unsafe MiraliaBannerAdViewBase (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr, int defStyleRes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same two-step construction as the other constructors, with both style ints
				// passed as Java ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyleAttr);
				__args [3] = new JniArgumentValue (defStyleRes);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;II)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/method[@name='getCallback' and count(parameter)=0]"
		[Register ("getCallback", "()Lcom/miralia/sdk/MiraliaBannerCallback;", "")]
		public unsafe global::Com.Miralia.Sdk.MiraliaBannerCallback? Callback {
			get {
				const string __id = "getCallback.()Lcom/miralia/sdk/MiraliaBannerCallback;";
				try {
					// No handler is registered for getCallback or setCallback, so both calls are
					// nonvirtual: they always run this Java class's own implementation, and
					// managed code cannot override them.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// A null Java return yields null; TransferLocalRef releases the local
					// reference returned by the call.
					return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaBannerCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCallback", "(Lcom/miralia/sdk/MiraliaBannerCallback;)V", "")]
			set {
				const string __id = "setCallback.(Lcom/miralia/sdk/MiraliaBannerCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value passes a null Java reference; KeepAlive in finally keeps the
					// wrapper alive for the duration of the call.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/method[@name='getRetryOnError' and count(parameter)=0]"
		[Register ("getRetryOnError", "()Z", "GetGetRetryOnErrorHandler")]
		public virtual unsafe bool RetryOnError {
			get {
				const string __id = "getRetryOnError.()Z";
				try {
					// When this object is exactly the bound type, the call dispatches virtually.
					// On a managed subclass it runs this class's Java implementation nonvirtually,
					// so an override that calls base.RetryOnError does not loop back through Java
					// into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setRetryOnError", "(Z)V", "GetSetRetryOnError_ZHandler")]
			set {
				const string __id = "setRetryOnError.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate so the native method registered for getRetryOnError is built only
		/// once and stays referenced while Java may call it.
		/// </summary>
		static Delegate? cb_getRetryOnError_GetRetryOnError_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute above; the runtime calls it when it registers native
		/// methods for a managed subclass's Java class.
		/// </summary>
		static Delegate GetGetRetryOnErrorHandler ()
		{
			if (cb_getRetryOnError_GetRetryOnError_Z == null)
				cb_getRetryOnError_GetRetryOnError_Z = new _JniMarshal_PP_B (n_GetRetryOnError);
			return cb_getRetryOnError_GetRetryOnError_Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_GetRetryOnError (IntPtr jnienv, IntPtr native__this)
		{
			// BeginMarshalMethod sets up the environment for this call from Java, and
			// EndMarshalMethod in finally pairs with it on every path.
			JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime);
			try {
				// DoNotTransfer because native__this belongs to the Java caller; reading
				// RetryOnError reaches any managed override, and the bool is narrowed to a JNI
				// boolean byte.
				return JniEnvironment.Booleans.ToByte (global::Java.Lang.Object.GetObject<MiraliaBannerAdViewBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.RetryOnError);
			} catch (global::System.Exception __e) {
				// A managed exception must not unwind through the Java frame, so it is passed to
				// the runtime instead; the default return, 0, reads as false in Java.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		static Delegate? cb_setRetryOnError_SetRetryOnError_Z_V;
#pragma warning restore 0169
		static Delegate GetSetRetryOnError_ZHandler ()
		{
			if (cb_setRetryOnError_SetRetryOnError_Z_V == null)
				cb_setRetryOnError_SetRetryOnError_Z_V = new _JniMarshal_PPB_V (n_SetRetryOnError_Z);
			return cb_setRetryOnError_SetRetryOnError_Z_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetRetryOnError_Z (IntPtr jnienv, IntPtr native__this, sbyte native_value)
		{
			JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime);
			try {
				var __this = global::Java.Lang.Object.GetObject<MiraliaBannerAdViewBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// JNI booleans arrive as a byte and are converted back to bool before the managed
				// setter runs.
				bool value = JniEnvironment.Booleans.ToBoolean (native_value);
				__this.RetryOnError = value;
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}



		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/method[@name='a' and count(parameter)=2 and parameter[1][@type='com.miralia.sdk.MiraliaBannerAdViewBase'] and parameter[2][@type='android.view.View']]"
		[Register ("a", "(Lcom/miralia/sdk/MiraliaBannerAdViewBase;Landroid/view/View;)V", "")]
		public static unsafe void NotifyAdViewChanged (global::Com.Miralia.Sdk.MiraliaBannerAdViewBase? this_0, global::Android.Views.View? _adView)
		{
			const string __id = "a.(Lcom/miralia/sdk/MiraliaBannerAdViewBase;Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((this_0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_0).Handle);
				__args [1] = new JniArgumentValue ((_adView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _adView).Handle);
				// StaticMethods targets this Java class's static method by name, so the call is
				// never overridden and has no handler; a null argument becomes a null Java
				// reference.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (this_0);
				GC.KeepAlive (_adView);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/method[@name='loadAd' and count(parameter)=0]"
		[Register ("loadAd", "()V", "GetLoadAdHandler")]
		public virtual unsafe void LoadAd ()
		{
			const string __id = "loadAd.()V";
			try {
				// Null in place of an argument array because the Java method takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same lazy create-then-return cache as the RetryOnError handlers; each overridable method
		/// keeps its own delegate field.
		/// </summary>
		static Delegate? cb_loadAd_LoadAd_V;
#pragma warning restore 0169
		static Delegate GetLoadAdHandler ()
		{
			if (cb_loadAd_LoadAd_V == null)
				cb_loadAd_LoadAd_V = new _JniMarshal_PP_V (n_LoadAd);
			return cb_loadAd_LoadAd_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime);
			try {
				var __this = global::Java.Lang.Object.GetObject<MiraliaBannerAdViewBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Calls the managed LoadAd so that a subclass override runs; a base call from that
				// override goes to the Java implementation nonvirtually.
				__this.LoadAd ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/method[@name='loadAd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("loadAd", "(Ljava/lang/String;)V", "GetLoadAd_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadAd (string? placementId)
		{
			const string __id = "loadAd.(Ljava/lang/String;)V";
			// NewString creates a local Java string reference that lives only for this call and is
			// freed in finally, even if the call throws.
			IntPtr native_placementId = JNIEnv.NewString (placementId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_placementId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_placementId);
			}
		}

		static Delegate? cb_loadAd_LoadAd_Ljava_lang_String__V;
#pragma warning restore 0169
		static Delegate GetLoadAd_Ljava_lang_String_Handler ()
		{
			if (cb_loadAd_LoadAd_Ljava_lang_String__V == null)
				cb_loadAd_LoadAd_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_LoadAd_Ljava_lang_String_);
			return cb_loadAd_LoadAd_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_LoadAd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
		{
			JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime);
			try {
				var __this = global::Java.Lang.Object.GetObject<MiraliaBannerAdViewBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer because the string reference belongs to the Java caller's frame;
				// it is copied and not released here, and a null Java string still gives null
				// despite the !.
				string? placementId = JNIEnv.GetString (native_placementId, JniHandleOwnership.DoNotTransfer)!;
				__this.LoadAd (placementId);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/method[@name='setBannerAdListener' and count(parameter)=1 and parameter[1][@type='com.miralia.sdk.MiraliaAdListener']]"
		[Register ("setBannerAdListener", "(Lcom/miralia/sdk/MiraliaAdListener;)V", "GetSetBannerAdListener_Lcom_miralia_sdk_MiraliaAdListener_Handler")]
		public virtual unsafe void SetBannerAdListener (global::Com.Miralia.Sdk.MiraliaAdListener? listener)
		{
			const string __id = "setBannerAdListener.(Lcom/miralia/sdk/MiraliaAdListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener passes a null Java reference; KeepAlive in finally stops the
				// wrapper from being collected mid-call.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		static Delegate? cb_setBannerAdListener_SetBannerAdListener_Lcom_miralia_sdk_MiraliaAdListener__V;
#pragma warning restore 0169
		static Delegate GetSetBannerAdListener_Lcom_miralia_sdk_MiraliaAdListener_Handler ()
		{
			if (cb_setBannerAdListener_SetBannerAdListener_Lcom_miralia_sdk_MiraliaAdListener__V == null)
				cb_setBannerAdListener_SetBannerAdListener_Lcom_miralia_sdk_MiraliaAdListener__V = new _JniMarshal_PPL_V (n_SetBannerAdListener_Lcom_miralia_sdk_MiraliaAdListener_);
			return cb_setBannerAdListener_SetBannerAdListener_Lcom_miralia_sdk_MiraliaAdListener__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetBannerAdListener_Lcom_miralia_sdk_MiraliaAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime);
			try {
				var __this = global::Java.Lang.Object.GetObject<MiraliaBannerAdViewBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// GetObject returns the existing managed wrapper for the listener or creates one;
				// a null reference yields null.
				var listener = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaAdListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				__this.SetBannerAdListener (listener);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/method[@name='setBannerSize' and count(parameter)=1 and parameter[1][@type='com.miralia.sdk.BannerSize']]"
		[Register ("setBannerSize", "(Lcom/miralia/sdk/BannerSize;)V", "GetSetBannerSize_Lcom_miralia_sdk_BannerSize_Handler")]
		public virtual unsafe void SetBannerSize (global::Com.Miralia.Sdk.BannerSize? bannerSize)
		{
			const string __id = "setBannerSize.(Lcom/miralia/sdk/BannerSize;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same argument handling as SetBannerAdListener: a null bannerSize becomes a null
				// Java reference.
				__args [0] = new JniArgumentValue (bannerSize == null ? IntPtr.Zero : ((global::Java.Lang.Object) bannerSize).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (bannerSize);
			}
		}

		static Delegate? cb_setBannerSize_SetBannerSize_Lcom_miralia_sdk_BannerSize__V;
#pragma warning restore 0169
		static Delegate GetSetBannerSize_Lcom_miralia_sdk_BannerSize_Handler ()
		{
			if (cb_setBannerSize_SetBannerSize_Lcom_miralia_sdk_BannerSize__V == null)
				cb_setBannerSize_SetBannerSize_Lcom_miralia_sdk_BannerSize__V = new _JniMarshal_PPL_V (n_SetBannerSize_Lcom_miralia_sdk_BannerSize_);
			return cb_setBannerSize_SetBannerSize_Lcom_miralia_sdk_BannerSize__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetBannerSize_Lcom_miralia_sdk_BannerSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bannerSize)
		{
			JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime);
			try {
				var __this = global::Java.Lang.Object.GetObject<MiraliaBannerAdViewBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var bannerSize = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.BannerSize> (native_bannerSize, JniHandleOwnership.DoNotTransfer);
				__this.SetBannerSize (bannerSize);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdViewBase']/method[@name='setPlacementId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPlacementId", "(Ljava/lang/String;)V", "GetSetPlacementId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetPlacementId (string? placementId)
		{
			const string __id = "setPlacementId.(Ljava/lang/String;)V";
			// Same string handling as LoadAd(string): the local reference is deleted in finally.
			IntPtr native_placementId = JNIEnv.NewString (placementId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_placementId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_placementId);
			}
		}

		static Delegate? cb_setPlacementId_SetPlacementId_Ljava_lang_String__V;
#pragma warning restore 0169
		static Delegate GetSetPlacementId_Ljava_lang_String_Handler ()
		{
			if (cb_setPlacementId_SetPlacementId_Ljava_lang_String__V == null)
				cb_setPlacementId_SetPlacementId_Ljava_lang_String__V = new _JniMarshal_PPL_V (n_SetPlacementId_Ljava_lang_String_);
			return cb_setPlacementId_SetPlacementId_Ljava_lang_String__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetPlacementId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
		{
			JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime);
			try {
				var __this = global::Java.Lang.Object.GetObject<MiraliaBannerAdViewBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Same conversion as the LoadAd(string) entry point: the caller-owned string is
				// copied, not released.
				string? placementId = JNIEnv.GetString (native_placementId, JniHandleOwnership.DoNotTransfer)!;
				__this.SetPlacementId (placementId);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

	}
}
