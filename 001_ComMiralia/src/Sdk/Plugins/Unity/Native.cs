/*
 * Exposes the Java class com/miralia/sdk/plugins/unity/Native to .NET in both directions. Outgoing
 * calls go through the shared _members cache, which invokes Java getters, actions and a static
 * helper by name-and-signature strings and converts strings, booleans and byte arrays back.
 * Incoming calls happen when Java invokes a registered method on an object whose managed type
 * overrides it: the runtime asks the matching Get…Handler for a cached delegate, and that
 * delegate's n_ method finds the managed wrapper, runs the override and converts the result for
 * JNI. The properties at the end read and write Java instance fields directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Plugins.Unity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']"
	[global::Android.Runtime.Register ("com/miralia/sdk/plugins/unity/Native", DoNotGenerateAcw=true)]
	public class Native : global::Java.Lang.Object {
		/// <summary>
		/// These are marshal delegates, one per overridable Java method. Each is built on first
		/// request by its Get…Handler and kept in a static field, so it stays reachable while
		/// native code may call through it.
		/// </summary>
		static Delegate? cb_getAdvertiser_GetAdvertiser_Ljava_lang_String_;
		static Delegate? cb_getCallToAction_GetCallToAction_Ljava_lang_String_;
		static Delegate? cb_getDescription_GetDescription_Ljava_lang_String_;
		static Delegate? cb_getHeadline_GetHeadline_Ljava_lang_String_;
		static Delegate? cb_isLoaded_IsLoaded_Z;
		static Delegate? cb_destroy_Destroy_V;
		static Delegate? cb_getIcon_GetIcon_arrayB;
		static Delegate? cb_getImage_GetImage_arrayB;
		static Delegate? cb_loadAd_LoadAd_V;
		static Delegate? cb_recordClick_RecordClick_V;
		static Delegate? cb_recordImpression_RecordImpression_V;
		/// <summary>
		/// This is the JNI cache for the Java class, its method IDs and its field IDs. Every
		/// constructor call, method call and field access below resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/plugins/unity/Native", typeof (Native));

		/// <summary>
		/// Hides the inherited class_ref so that this type reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These report this binding's Java class and managed type to the Java.Lang.Object base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. Subclasses chain to it so the runtime can build their
		/// managed peer around a Java-created instance, and transfer says who owns javaReference.
		/// </summary>
		protected Native (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/constructor"
		[global::Android.Runtime.Register (".ctor", "(Landroid/app/Activity;Ljava/lang/String;Lcom/miralia/sdk/plugins/unity/NativeCallback;)V", "")]
		public unsafe Native (global::Android.App.Activity? activity, string? placementId, global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the object was activated from Java and is already bound, so
			// no second Java instance is created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The Java string is created before the try so the finally can always delete this
			// local reference. A null placementId becomes a zero handle, which Java receives as
			// null.
			IntPtr native_placementId = JNIEnv.NewString (placementId);
			try {
				// Three stack slots follow the order of the Java constructor signature: Activity,
				// String, NativeCallback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null activity or callback is passed as a zero handle, meaning Java null.
				// Otherwise each is cast to Java.Lang.Object to read its handle, so callback must
				// be backed by a Java object.
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (native_placementId);
				__args [2] = new JniArgumentValue ((callback is null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Passing this.GetType() lets a managed subclass be created as its own
				// Java-callable type. SetHandle then binds that object before FinishCreateInstance
				// runs with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Ljava/lang/String;Lcom/miralia/sdk/plugins/unity/NativeCallback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Ljava/lang/String;Lcom/miralia/sdk/plugins/unity/NativeCallback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_placementId);
				// KeepAlive keeps the managed wrappers, and the Java references they hold, from
				// being collected before the constructor call has used their handles.
				GC.KeepAlive (activity);
				GC.KeepAlive (callback);
			}
		}

		static Delegate GetGetAdvertiserHandler ()
		{
			// The delegate is created once and reused. This handler's name appears in the
			// Advertiser getter's Register attribute, which is how the runtime finds it, so the
			// two must stay in step.
			if (cb_getAdvertiser_GetAdvertiser_Ljava_lang_String_ is null)
				cb_getAdvertiser_GetAdvertiser_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetAdvertiser);
			return cb_getAdvertiser_GetAdvertiser_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetAdvertiser (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			// If the marshal transition cannot begin, the method returns a zero handle, which Java
			// sees as a null string.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return default (IntPtr);
			try {
				// This finds the managed wrapper for the Java this without taking ownership of the
				// caller's reference. Reading Advertiser then runs any managed override.
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The managed string becomes a new Java string local reference that the Java
				// caller receives. A null Advertiser yields a zero handle.
				return JNIEnv.NewString (__this.Advertiser);
			} catch (global::System.Exception __e) {
				// Exceptions must not unwind across the JNI boundary. They are handed to the
				// runtime, and a zero handle is returned instead.
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
				return default (IntPtr);
			} finally {
				// This runs on every path, so each successful BeginMarshalMethod is always paired
				// with an end.
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='getAdvertiser' and count(parameter)=0]"
		public virtual unsafe string? Advertiser {
			[global::Android.Runtime.Register ("getAdvertiser", "()Ljava/lang/String;", "GetGetAdvertiserHandler")]
			get {
				const string __id = "getAdvertiser.()Ljava/lang/String;";
				// InvokeVirtualObjectMethod lets a managed override that reads base.Advertiser
				// reach the Java implementation rather than looping back through n_GetAdvertiser.
				// GetString converts the result and releases the local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCallToActionHandler ()
		{
			// This is the lazily cached marshal delegate for getCallToAction, linked by name from
			// the CallToAction getter's Register attribute.
			if (cb_getCallToAction_GetCallToAction_Ljava_lang_String_ is null)
				cb_getCallToAction_GetCallToAction_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetCallToAction);
			return cb_getCallToAction_GetCallToAction_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetCallToAction (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return default (IntPtr);
			try {
				// The Java call is routed to the managed object's CallToAction, so an override
				// supplies the value Java receives.
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.CallToAction);
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
				return default (IntPtr);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='getCallToAction' and count(parameter)=0]"
		public virtual unsafe string? CallToAction {
			[global::Android.Runtime.Register ("getCallToAction", "()Ljava/lang/String;", "GetGetCallToActionHandler")]
			get {
				const string __id = "getCallToAction.()Ljava/lang/String;";
				// This calls the Java getCallToAction. A Java null comes back as null, and the
				// local result reference is released by GetString.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDescriptionHandler ()
		{
			// This builds and caches the delegate that connects Java's getDescription to
			// n_GetDescription.
			if (cb_getDescription_GetDescription_Ljava_lang_String_ is null)
				cb_getDescription_GetDescription_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetDescription);
			return cb_getDescription_GetDescription_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// This converts the managed Description, possibly overridden, into a Java string
				// for the caller. If an exception is thrown, Java receives null instead.
				return JNIEnv.NewString (__this.Description);
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
				return default (IntPtr);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='getDescription' and count(parameter)=0]"
		public virtual unsafe string? Description {
			[global::Android.Runtime.Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				// This reads the Java getDescription result as a managed string and frees the JNI
				// local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetHeadlineHandler ()
		{
			// This is the cached delegate for getHeadline, linked from the Headline getter's
			// Register attribute.
			if (cb_getHeadline_GetHeadline_Ljava_lang_String_ is null)
				cb_getHeadline_GetHeadline_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetHeadline);
			return cb_getHeadline_GetHeadline_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetHeadline (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The managed Headline value, possibly overridden, is returned to Java as a new
				// local string reference.
				return JNIEnv.NewString (__this.Headline);
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
				return default (IntPtr);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='getHeadline' and count(parameter)=0]"
		public virtual unsafe string? Headline {
			[global::Android.Runtime.Register ("getHeadline", "()Ljava/lang/String;", "GetGetHeadlineHandler")]
			get {
				const string __id = "getHeadline.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsLoadedHandler ()
		{
			// This uses the _JniMarshal_PP_B delegate shape because the Java method returns a
			// boolean, which is passed across JNI as a byte.
			if (cb_isLoaded_IsLoaded_Z is null)
				cb_isLoaded_IsLoaded_Z = new _JniMarshal_PP_B (n_IsLoaded);
			return cb_isLoaded_IsLoaded_Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_IsLoaded (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return default;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// JNI booleans are bytes, so true is sent as 1 and false as 0. On failure, default
				// yields 0, which Java reads as false.
				return __this.IsLoaded ? (sbyte) 1 : (sbyte) 0;
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
				return default;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='isLoaded' and count(parameter)=0]"
		public virtual unsafe bool IsLoaded {
			[global::Android.Runtime.Register ("isLoaded", "()Z", "GetIsLoadedHandler")]
			get {
				const string __id = "isLoaded.()Z";
				// The Java boolean result is already converted to a managed bool by the invoker,
				// so it is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// This is a static call to the Java method b with no handler name, so it cannot be
		/// overridden from managed code.
		/// </summary>
		[global::Android.Runtime.Register ("b", "(Landroid/graphics/drawable/Drawable;)[B", "")]
		public static unsafe byte[]? DrawableToBytes (global::Android.Graphics.Drawables.Drawable? drawable)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null drawable is passed as a zero handle, meaning Java null.
				__args [0] = new JniArgumentValue ((drawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) drawable).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("b.(Landroid/graphics/drawable/Drawable;)[B", __args);
				// GetArray copies the returned Java byte array into a new managed array and
				// releases the local reference. A Java null yields null.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// This keeps the drawable wrapper alive until the JNI call has finished with its
				// handle.
				GC.KeepAlive (drawable);
			}
		}

		static Delegate GetDestroyHandler ()
		{
			// This is the cached void delegate that connects Java's destroy to n_Destroy.
			if (cb_destroy_Destroy_V is null)
				cb_destroy_Destroy_V = new _JniMarshal_PP_V (n_Destroy);
			return cb_destroy_Destroy_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// This runs the managed Destroy, which is either an override or the binding that
				// calls the Java method.
				__this.Destroy ();
			} catch (global::System.Exception __e) {
				// A void marshal method has nothing to return, so a caught exception is only
				// reported to the runtime.
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='destroy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			const string __id = "destroy.()V";
			// This is a virtual-style invoke of the Java destroy with no arguments. A managed
			// override calling base.Destroy reaches the Java code this way.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetGetIconHandler ()
		{
			// This is the cached delegate for getIcon. It shares the object-returning shape with
			// the string getters because a Java byte array is an object reference.
			if (cb_getIcon_GetIcon_arrayB is null)
				cb_getIcon_GetIcon_arrayB = new _JniMarshal_PP_L (n_GetIcon);
			return cb_getIcon_GetIcon_arrayB;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle builds a Java byte array from the managed result as a new local
				// reference for the Java caller. A null result gives a zero handle.
				return global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (__this.GetIcon ());
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
				return default (IntPtr);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='getIcon' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getIcon", "()[B", "GetGetIconHandler")]
		public virtual unsafe byte[]? GetIcon ()
		{
			const string __id = "getIcon.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned Java array is copied into a managed byte array, and the local reference
			// is released. A Java null returns null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetGetImageHandler ()
		{
			// This is the cached delegate linking Java's getImage to n_GetImage.
			if (cb_getImage_GetImage_arrayB is null)
				cb_getImage_GetImage_arrayB = new _JniMarshal_PP_L (n_GetImage);
			return cb_getImage_GetImage_arrayB;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Like n_GetIcon, this converts the managed GetImage result into a Java byte array
				// for the caller.
				return global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (__this.GetImage ());
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
				return default (IntPtr);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='getImage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getImage", "()[B", "GetGetImageHandler")]
		public virtual unsafe byte[]? GetImage ()
		{
			const string __id = "getImage.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// This copies the Java getImage result into a new managed byte array, or returns null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetLoadAdHandler ()
		{
			// This is the cached void delegate for loadAd.
			if (cb_loadAd_LoadAd_V is null)
				cb_loadAd_LoadAd_V = new _JniMarshal_PP_V (n_LoadAd);
			return cb_loadAd_LoadAd_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// This runs the managed LoadAd on the wrapper that belongs to the Java object
				// making the call.
				__this.LoadAd ();
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='loadAd' and count(parameter)=0]"
		[global::Android.Runtime.Register ("loadAd", "()V", "GetLoadAdHandler")]
		public virtual unsafe void LoadAd ()
		{
			const string __id = "loadAd.()V";
			// This calls the Java loadAd with no arguments. Any result of the load is not returned
			// here.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetRecordClickHandler ()
		{
			// This is the cached void delegate linking Java's recordClick to n_RecordClick.
			if (cb_recordClick_RecordClick_V is null)
				cb_recordClick_RecordClick_V = new _JniMarshal_PP_V (n_RecordClick);
			return cb_recordClick_RecordClick_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_RecordClick (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// This runs the managed RecordClick, possibly overridden, for the Java object
				// making the call.
				__this.RecordClick ();
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='recordClick' and count(parameter)=0]"
		[global::Android.Runtime.Register ("recordClick", "()V", "GetRecordClickHandler")]
		public virtual unsafe void RecordClick ()
		{
			const string __id = "recordClick.()V";
			// This forwards to the Java recordClick with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetRecordImpressionHandler ()
		{
			// This is the cached void delegate linking Java's recordImpression to
			// n_RecordImpression.
			if (cb_recordImpression_RecordImpression_V is null)
				cb_recordImpression_RecordImpression_V = new _JniMarshal_PP_V (n_RecordImpression);
			return cb_recordImpression_RecordImpression_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_RecordImpression (IntPtr jnienv, IntPtr native__this)
		{
			JniTransition __jniTransition = default;
			JniRuntime? __runtime = null;
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out __jniTransition, out __runtime))
				return;
			try {
				global::Com.Miralia.Sdk.Plugins.Unity.Native __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Native> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// This runs the managed RecordImpression for the Java caller. Exceptions are
				// reported to the runtime and not rethrown into Java.
				__this.RecordImpression ();
			} catch (global::System.Exception __e) {
				__runtime?.OnUserUnhandledException (ref __jniTransition, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __jniTransition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/method[@name='recordImpression' and count(parameter)=0]"
		[global::Android.Runtime.Register ("recordImpression", "()V", "GetRecordImpressionHandler")]
		public virtual unsafe void RecordImpression ()
		{
			const string __id = "recordImpression.()V";
			// This forwards to the Java recordImpression with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/field[@name='a']"
		[global::Android.Runtime.Register ("a")]
		public string? PlacementId {
			get {
				// This reads the Java instance field a directly, bypassing any Java getter.
				// GetString converts the value, frees the local reference, and maps Java null to
				// null.
				var __v = _members.InstanceFields.GetObjectValue ("a.Ljava/lang/String;", this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A null value becomes a zero handle and stores Java null. The local reference is
				// deleted after SetValue because the field keeps its own reference to the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("a.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/field[@name='c']"
		[global::Android.Runtime.Register ("c")]
		public global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback? Callback {
			get {
				// This reads field c directly and wraps the returned reference as INativeCallback,
				// taking over the local reference.
				var __v = _members.InstanceFields.GetObjectValue ("c.Lcom/miralia/sdk/plugins/unity/NativeCallback;", this);
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.INativeCallback> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle gives a local reference for the Java-backed callback, or zero
				// for null. The finally frees it once the field holds the value.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("c.Lcom/miralia/sdk/plugins/unity/NativeCallback;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/field[@name='d']"
		[global::Android.Runtime.Register ("d")]
		public global::Com.Miralia.Sdk.NativeAd? Ad {
			get {
				// This reads field d directly and wraps it as NativeAd. A Java null yields null.
				var __v = _members.InstanceFields.GetObjectValue ("d.Lcom/miralia/sdk/NativeAd;", this);
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.NativeAd> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A new local reference to the NativeAd, or zero for null, is stored in field d
				// and then released.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("d.Lcom/miralia/sdk/NativeAd;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/field[@name='e']"
		[global::Android.Runtime.Register ("e")]
		public bool Enabled {
			get {
				// Field e is a primitive boolean, so it is read and written by value with no
				// references to manage.
				return _members.InstanceFields.GetBooleanValue ("e.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("e.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/field[@name='f']"
		[global::Android.Runtime.Register ("f")]
		public global::System.Collections.Generic.IList<byte>? IconBytes {
			get {
				// This reads field f and converts the Java byte array handle into a managed list,
				// releasing the local reference.
				var __v = _members.InstanceFields.GetObjectValue ("f.[B", this);
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A Java byte array is built from the list and stored in field f, and the local
				// reference is then freed. A null list stores Java null.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("f.[B", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='Native']/field[@name='g']"
		[global::Android.Runtime.Register ("g")]
		public global::System.Collections.Generic.IList<byte>? ImageBytes {
			get {
				// This reads field g as a byte list, in the same way as IconBytes reads field f.
				var __v = _members.InstanceFields.GetObjectValue ("g.[B", this);
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// This converts the list to a Java byte array handle, stores it in field g, and
				// deletes the local reference afterwards.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("g.[B", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
