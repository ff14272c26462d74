/*
 * Makes a Java class callable from C# in both directions. Managed callers use the properties,
 * methods and constructors, which call Java by a name-and-signature string through the shared
 * _members table and turn the returned local references into managed strings, objects, streams or
 * values. Java reaches managed overrides through the static n_ callbacks. Each callback's handler
 * getter, named in a Register attribute, lazily caches a delegate for it, and the callback
 * resolves the managed peer from the JNI handle and calls the virtual member. Constructors build
 * the Java instance with StartCreateInstance, SetHandle and FinishCreateInstance in that order,
 * then release the local references they created.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Mediation {
	/// <summary>
	/// Binds this managed type to the Java class com/miralia/mediation/URL. DoNotGenerateAcw means
	/// no Java callable wrapper is generated for this type, so the Java class must already exist in
	/// the app; the string has to match its JNI name exactly or every member lookup below fails.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/miralia/mediation/URL", DoNotGenerateAcw=true)]
	public class URL : global::Java.Lang.Object {

		/// <summary>
		/// Holds the delegate for the Java-to-managed getAuthority callback. It stays null until
		/// GetGetAuthorityHandler first runs, and later lookups reuse it.
		/// </summary>
		static Delegate? cb_getAuthority_GetAuthority_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Authority getter, so the runtime looks it up by
		/// that name when a managed subclass overrides the property. The null check builds the
		/// delegate only when the field is still unset.
		/// </summary>
		static Delegate GetGetAuthorityHandler ()
		{
			if (cb_getAuthority_GetAuthority_Ljava_lang_String_ is null)
				cb_getAuthority_GetAuthority_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetAuthority);
			return cb_getAuthority_GetAuthority_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this with its JNI environment and its receiver. It returns a new local string
		/// reference, or a zero handle when the transition fails or managed code throws.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetAuthority (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			// If the transition cannot begin, the method returns a zero handle before entering the
			// try, so no managed code runs and EndMarshalMethod is not reached.
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// GetObject finds the managed peer for the Java receiver without taking ownership
				// of Java's reference (DoNotTransfer). Authority is read through virtual dispatch
				// so an override supplies the value, and NewString copies it into a fresh Java
				// string, or a zero handle for null.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Authority);
			} catch (global::System.Exception __e) {
				// A managed exception is passed to the runtime through the transition rather than
				// left to escape across the native frame; the zero returned afterwards is only a
				// placeholder result.
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				// Runs on both the normal and the exception path, so every transition that began
				// is closed once.
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Reading calls the Java getAuthority virtually. When Java itself calls getAuthority on a
		/// managed subclass, the route goes through n_GetAuthority instead.
		/// </summary>
		public virtual unsafe string? Authority {
			[Register ("getAuthority", "()Ljava/lang/String;", "GetGetAuthorityHandler")]
			get {
				// The id is the Java method name, a dot, then its JNI signature. _members resolves
				// the method from it, so the text must match the Java class exactly or the call
				// fails when made.
				const string __id = "getAuthority.()Ljava/lang/String;";
				// The argument pointer is null because the Java method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the local reference after copying the
				// text, so __rm is not deleted here; a Java null comes back as a managed null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the callback for the no-argument getContent. It is a separate field from the one
		/// for the overload taking a Class array further down, because the two signatures need
		/// different delegates.
		/// </summary>
		static Delegate? cb_getContent_GetContent_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent_GetContent_Ljava_lang_Object_ is null)
				cb_getContent_GetContent_Ljava_lang_Object_ = new _JniMarshal_PP_L (n_GetContent);
			return cb_getContent_GetContent_Ljava_lang_Object_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// ToLocalJniHandle gives Java a new local reference to the Java object behind the
				// managed Content value, rather than a string; a null Content becomes a zero
				// handle.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Content);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Object? Content {
			[Register ("getContent", "()Ljava/lang/Object;", "GetGetContentHandler")]
			get {
				const string __id = "getContent.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned handle as a managed Java.Lang.Object and takes over
				// its local reference; a Java null yields null, which the nullable property type
				// allows.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getDefaultPort_GetDefaultPort_I;
#pragma warning disable 0169
		/// <summary>
		/// n_GetDefaultPort returns int, so it is wrapped in _JniMarshal_PP_I rather than the
		/// _JniMarshal_PP_L used by the callbacks that return references. The delegate shape has to
		/// follow the callback's return type.
		/// </summary>
		static Delegate GetGetDefaultPortHandler ()
		{
			if (cb_getDefaultPort_GetDefaultPort_I is null)
				cb_getDefaultPort_GetDefaultPort_I = new _JniMarshal_PP_I (n_GetDefaultPort);
			return cb_getDefaultPort_GetDefaultPort_I;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static int n_GetDefaultPort (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			// For an int callback the default returned on a failed transition is 0.
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// A Java int crosses JNI as a plain value, so no handle is created and nothing
				// needs releasing.
				return Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DefaultPort;
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe int DefaultPort {
			[Register ("getDefaultPort", "()I", "GetGetDefaultPortHandler")]
			get {
				const string __id = "getDefaultPort.()I";
				// InvokeVirtualInt32Method hands back the Java int itself. Unlike the string
				// getters, there is no reference to take over or free.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getFile_GetFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetFileHandler ()
		{
			if (cb_getFile_GetFile_Ljava_lang_String_ is null)
				cb_getFile_GetFile_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetFile);
			return cb_getFile_GetFile_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetFile (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// Only the property read differs from n_GetAuthority: File is copied into a new
				// Java string, and a null File becomes a zero handle.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.File);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns null when the Java method returns null, because GetString maps a zero handle to
		/// null.
		/// </summary>
		public virtual unsafe string? File {
			[Register ("getFile", "()Ljava/lang/String;", "GetGetFileHandler")]
			get {
				const string __id = "getFile.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getHost_GetHost_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetHostHandler ()
		{
			if (cb_getHost_GetHost_Ljava_lang_String_ is null)
				cb_getHost_GetHost_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetHost);
			return cb_getHost_GetHost_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetHost (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// The receiver handle is valid only for this call; DoNotTransfer means the managed
				// lookup must not free it.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Host);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe string? Host {
			[Register ("getHost", "()Ljava/lang/String;", "GetGetHostHandler")]
			get {
				const string __id = "getHost.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As with the other string getters, the Java string is copied into a managed
				// string and its local reference is released during the copy.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMediation_GetMediation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetMediationHandler ()
		{
			if (cb_getMediation_GetMediation_Ljava_lang_String_ is null)
				cb_getMediation_GetMediation_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetMediation);
			return cb_getMediation_GetMediation_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetMediation (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// Mediation goes through the same path as the other string callbacks: peer lookup,
				// virtual property read, then NewString for the return handle.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Mediation);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe string? Mediation {
			[Register ("getMediation", "()Ljava/lang/String;", "GetGetMediationHandler")]
			get {
				const string __id = "getMediation.()Ljava/lang/String;";
				// Invoked as a virtual Java call on this object's handle, so a Java subclass's
				// getMediation is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPath_GetPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPathHandler ()
		{
			if (cb_getPath_GetPath_Ljava_lang_String_ is null)
				cb_getPath_GetPath_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetPath);
			return cb_getPath_GetPath_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetPath (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Path);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe string? Path {
			[Register ("getPath", "()Ljava/lang/String;", "GetGetPathHandler")]
			get {
				const string __id = "getPath.()Ljava/lang/String;";
				// Java resolves the getPath id against the Java class bound in _members.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPort_GetPort_I;
#pragma warning disable 0169
		static Delegate GetGetPortHandler ()
		{
			if (cb_getPort_GetPort_I is null)
				cb_getPort_GetPort_I = new _JniMarshal_PP_I (n_GetPort);
			return cb_getPort_GetPort_I;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static int n_GetPort (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// Returns the managed Port of the peer unchanged; the int needs no conversion on
				// its way back to Java.
				return Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Port;
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe int Port {
			[Register ("getPort", "()I", "GetGetPortHandler")]
			get {
				const string __id = "getPort.()I";
				// The same Int32 invocation as DefaultPort, with getPort's own id string.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getProtocol_GetProtocol_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetProtocolHandler ()
		{
			if (cb_getProtocol_GetProtocol_Ljava_lang_String_ is null)
				cb_getProtocol_GetProtocol_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetProtocol);
			return cb_getProtocol_GetProtocol_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetProtocol (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// A null Protocol from an override reaches Java as a zero handle, which Java reads
				// as null.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Protocol);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe string? Protocol {
			[Register ("getProtocol", "()Ljava/lang/String;", "GetGetProtocolHandler")]
			get {
				const string __id = "getProtocol.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getProxy_GetProxy_Z;
#pragma warning disable 0169
		/// <summary>
		/// The boolean getter uses _JniMarshal_PP_B because its callback returns a single byte
		/// rather than a handle or an int.
		/// </summary>
		static Delegate GetGetProxyHandler ()
		{
			if (cb_getProxy_GetProxy_Z is null)
				cb_getProxy_GetProxy_Z = new _JniMarshal_PP_B (n_GetProxy);
			return cb_getProxy_GetProxy_Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_GetProxy (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// A JNI boolean travels as one byte, so true is sent as 1 and false as 0. For
				// example, an override returning true makes this callback return 1.
				return (sbyte) (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Proxy ? 1 : 0);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe bool Proxy {
			[Register ("getProxy", "()Z", "GetGetProxyHandler")]
			get {
				const string __id = "getProxy.()Z";
				// InvokeVirtualBooleanMethod turns the Java boolean back into a managed bool, so
				// no byte handling is needed on this side.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getQuery_GetQuery_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetQueryHandler ()
		{
			if (cb_getQuery_GetQuery_Ljava_lang_String_ is null)
				cb_getQuery_GetQuery_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetQuery);
			return cb_getQuery_GetQuery_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetQuery (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// Query takes the same route as the other string callbacks; only the property read
				// changes.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Query);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe string? Query {
			[Register ("getQuery", "()Ljava/lang/String;", "GetGetQueryHandler")]
			get {
				const string __id = "getQuery.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getRef_GetRef_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetRefHandler ()
		{
			if (cb_getRef_GetRef_Ljava_lang_String_ is null)
				cb_getRef_GetRef_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetRef);
			return cb_getRef_GetRef_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetRef (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// Ref is read from the managed peer and copied into a new Java string for the
				// caller.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Ref);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe string? Ref {
			[Register ("getRef", "()Ljava/lang/String;", "GetGetRefHandler")]
			get {
				const string __id = "getRef.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getUserInfo_GetUserInfo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetUserInfoHandler ()
		{
			if (cb_getUserInfo_GetUserInfo_Ljava_lang_String_ is null)
				cb_getUserInfo_GetUserInfo_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetUserInfo);
			return cb_getUserInfo_GetUserInfo_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetUserInfo (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// UserInfo follows the same peer lookup and string copy as the other string
				// callbacks.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UserInfo);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		public virtual unsafe string? UserInfo {
			[Register ("getUserInfo", "()Ljava/lang/String;", "GetGetUserInfoHandler")]
			get {
				const string __id = "getUserInfo.()Ljava/lang/String;";
				// Takes no arguments, like every property getter in this class.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getContent overload that takes a Class array; it needs the three-argument
		/// delegate shape _JniMarshal_PPL_L.
		/// </summary>
		static Delegate? cb_getContent_GetContent_arrayLjava_lang_Class__Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetContent_arrayLjava_lang_Class_Handler ()
		{
			if (cb_getContent_GetContent_arrayLjava_lang_Class__Ljava_lang_Object_ is null)
				cb_getContent_GetContent_arrayLjava_lang_Class__Ljava_lang_Object_ = new _JniMarshal_PPL_L (n_GetContent_arrayLjava_lang_Class_);
			return cb_getContent_GetContent_arrayLjava_lang_Class__Ljava_lang_Object_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetContent_arrayLjava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classes)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				var __this = Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// GetArray copies the Java Class[] into a new managed array without taking Java's
				// reference. The result may be null, which the check below handles.
				var classes = (global::Java.Lang.Class[]?) JNIEnv.GetArray (native_classes, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Class));
				// The content is turned into a handle before the copy-back, so the value returned
				// is the one the override produced.
				var __ret = JNIEnv.ToLocalJniHandle (__this.GetContent (classes));
				// Managed and Java arrays are separate copies, so any elements the override
				// replaced are written back into Java's array. When there is no array there is
				// nothing to copy into.
				if (classes is not null)
					JNIEnv.CopyArray (classes, native_classes);
				return __ret;
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		[Register ("getContent", "([Ljava/lang/Class;)Ljava/lang/Object;", "GetGetContent_arrayLjava_lang_Class_Handler")]
		public virtual unsafe global::Java.Lang.Object GetContent (global::Java.Lang.Class[]? classes)
		{
			const string __id = "getContent.([Ljava/lang/Class;)Ljava/lang/Object;";
			// NewArray builds a Java array from the managed elements, and this method owns that
			// local reference until the finally block.
			var native_classes = JNIEnv.NewArray (classes);
			try {
				// The single argument slot is allocated on the stack for the duration of the call,
				// which is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_classes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as a managed object that takes over the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Writes back any changes Java made to its copy of the array, then frees the local
				// array reference. When classes is null, no reference is copied or deleted here.
				if (classes is not null) {
					JNIEnv.CopyArray (native_classes, classes);
					JNIEnv.DeleteLocalRef (native_classes);
				}
				// Keeps the managed array reachable until the Java call and the copy-back have
				// finished.
				GC.KeepAlive (classes);
			}
		}

		static Delegate? cb_openConnection_OpenConnection_Ljava_net_URLConnection_;
#pragma warning disable 0169
		static Delegate GetOpenConnectionHandler ()
		{
			if (cb_openConnection_OpenConnection_Ljava_net_URLConnection_ is null)
				cb_openConnection_OpenConnection_Ljava_net_URLConnection_ = new _JniMarshal_PP_L (n_OpenConnection);
			return cb_openConnection_OpenConnection_Ljava_net_URLConnection_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_OpenConnection (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// The connection returned by the managed override is sent back to Java as a new
				// local reference to its Java object.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OpenConnection ());
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		[Register ("openConnection", "()Ljava/net/URLConnection;", "GetOpenConnectionHandler")]
		public virtual unsafe global::Java.Net.URLConnection OpenConnection ()
		{
			const string __id = "openConnection.()Ljava/net/URLConnection;";
			// With no arguments, a null argument pointer is passed.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the URLConnection wrapper, so
			// nothing is freed here.
			return global::Java.Lang.Object.GetObject<global::Java.Net.URLConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_openConnection_OpenConnection_Ljava_net_Proxy__Ljava_net_URLConnection_;
#pragma warning disable 0169
		static Delegate GetOpenConnection_Ljava_net_Proxy_Handler ()
		{
			if (cb_openConnection_OpenConnection_Ljava_net_Proxy__Ljava_net_URLConnection_ is null)
				cb_openConnection_OpenConnection_Ljava_net_Proxy__Ljava_net_URLConnection_ = new _JniMarshal_PPL_L (n_OpenConnection_Ljava_net_Proxy_);
			return cb_openConnection_OpenConnection_Ljava_net_Proxy__Ljava_net_URLConnection_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_OpenConnection_Ljava_net_Proxy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_proxy)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				var __this = Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Java proxy argument is looked up as a managed Java.Net.Proxy peer without
				// taking ownership of Java's reference.
				var proxy = Java.Lang.Object.GetObject<global::Java.Net.Proxy> (native_proxy, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.OpenConnection (proxy));
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		[Register ("openConnection", "(Ljava/net/Proxy;)Ljava/net/URLConnection;", "GetOpenConnection_Ljava_net_Proxy_Handler")]
		public virtual unsafe global::Java.Net.URLConnection OpenConnection (global::Java.Net.Proxy? proxy)
		{
			const string __id = "openConnection.(Ljava/net/Proxy;)Ljava/net/URLConnection;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null proxy becomes a zero handle, which Java receives as null. Otherwise the
				// existing handle is passed directly, so no new reference is created and none is
				// deleted.
				__args [0] = new JniArgumentValue ((proxy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) proxy).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Net.URLConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps proxy, and therefore its Java handle, alive until the Java call returns.
				// Without it, the wrapper could become collectable once its Handle had been read.
				GC.KeepAlive (proxy);
			}
		}

		static Delegate? cb_openStream_OpenStream_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetOpenStreamHandler ()
		{
			if (cb_openStream_OpenStream_Ljava_io_InputStream_ is null)
				cb_openStream_OpenStream_Ljava_io_InputStream_ = new _JniMarshal_PP_L (n_OpenStream);
			return cb_openStream_OpenStream_Ljava_io_InputStream_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_OpenStream (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// InputStreamAdapter wraps the managed Stream returned by OpenStream as a Java
				// InputStream and returns a local reference to it, so Java reads go to the managed
				// stream.
				return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OpenStream ());
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		[Register ("openStream", "()Ljava/io/InputStream;", "GetOpenStreamHandler")]
		public virtual unsafe global::System.IO.Stream OpenStream ()
		{
			const string __id = "openStream.()Ljava/io/InputStream;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// InputStreamInvoker presents the returned Java InputStream as a System.IO.Stream and
			// takes the local reference, so reads on the result call into Java.
			return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_sameFile_SameFile_Ljava_net_URL__Z;
#pragma warning disable 0169
		static Delegate GetSameFile_Ljava_net_URL_Handler ()
		{
			if (cb_sameFile_SameFile_Ljava_net_URL__Z is null)
				cb_sameFile_SameFile_Ljava_net_URL__Z = new _JniMarshal_PPL_B (n_SameFile_Ljava_net_URL_);
			return cb_sameFile_SameFile_Ljava_net_URL__Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_SameFile_Ljava_net_URL_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				var __this = Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// other can be any java.net.URL peer, not only an instance of this class.
				var other = Java.Lang.Object.GetObject<global::Java.Net.URL> (native_other, JniHandleOwnership.DoNotTransfer)!;
				// The bool result is sent to Java as byte 1 or 0.
				return (sbyte) (__this.SameFile (other) ? 1 : 0);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		[Register ("sameFile", "(Ljava/net/URL;)Z", "GetSameFile_Ljava_net_URL_Handler")]
		public virtual unsafe bool SameFile (global::Java.Net.URL? other)
		{
			const string __id = "sameFile.(Ljava/net/URL;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the existing handle of other, or zero for null. No reference is created,
				// so only GC.KeepAlive follows in finally.
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (other);
			}
		}

		/// <summary>
		/// Static, with an empty handler name in Register, so no Java-to-managed callback exists
		/// for it. It invokes the Java static method through _members.StaticMethods.
		/// </summary>
		[Register ("setURLStreamHandlerFactory", "(Ljava/net/URLStreamHandlerFactory;)V", "")]
		public static unsafe void SetURLStreamHandlerFactory (global::Java.Net.IURLStreamHandlerFactory? fac)
		{
			const string __id = "setURLStreamHandlerFactory.(Ljava/net/URLStreamHandlerFactory;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null factory is passed to Java as null via a zero handle.
				__args [0] = new JniArgumentValue ((fac == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fac).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (fac);
			}
		}

		static Delegate? cb_toExternalForm_ToExternalForm_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetToExternalFormHandler ()
		{
			if (cb_toExternalForm_ToExternalForm_Ljava_lang_String_ is null)
				cb_toExternalForm_ToExternalForm_Ljava_lang_String_ = new _JniMarshal_PP_L (n_ToExternalForm);
			return cb_toExternalForm_ToExternalForm_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_ToExternalForm (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// The override's string is copied into a new Java string; a null result becomes a
				// zero handle.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToExternalForm ());
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		[Register ("toExternalForm", "()Ljava/lang/String;", "GetToExternalFormHandler")]
		public virtual unsafe string ToExternalForm ()
		{
			const string __id = "toExternalForm.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString copies the returned Java string and releases its local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_toURI_ToURI_Ljava_net_URI_;
#pragma warning disable 0169
		static Delegate GetToURIHandler ()
		{
			if (cb_toURI_ToURI_Ljava_net_URI_ is null)
				cb_toURI_ToURI_Ljava_net_URI_ = new _JniMarshal_PP_L (n_ToURI);
			return cb_toURI_ToURI_Ljava_net_URI_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_ToURI (IntPtr jnienv, IntPtr native__this)
		{
			Java.Interop.JniTransition __transition;
			Java.Interop.JniRuntime? __runtime;
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __transition, out __runtime))
				return default;
			try {
				// The managed URI's Java object is returned as a new local reference; a null URI
				// becomes a zero handle.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.URL > (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToURI ());
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __transition, __e);
				return default;
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __transition);
			}
		}
#pragma warning restore 0169

		[Register ("toURI", "()Ljava/net/URI;", "GetToURIHandler")]
		public virtual unsafe global::Java.Net.URI? ToURI ()
		{
			const string __id = "toURI.()Ljava/net/URI;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The return type is nullable here, so a null from Java passes through to the caller
			// as null.
			return global::Java.Lang.Object.GetObject<global::Java.Net.URI> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// A single table of method and field lookups for the Java class, set up when the type
		/// initializes. Every getter, method, constructor and the static field accessor go through
		/// it, so its class name must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/mediation/URL", typeof (URL));

		/// <summary>
		/// Gives the JNI handle of the Java class itself, taken from the same _members entry.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Maps to the Java static String field MEDIATION_URL. Both accessors go to Java on every
		/// use, and nothing is kept on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("MEDIATION_URL")]
		public static unsafe string MediationUrl {
			get {
				// The field id is the field name, a dot, then its JNI type. GetObjectValue returns
				// a local reference that GetString consumes and releases.
				var __v = _members.StaticFields.GetObjectValue ("MEDIATION_URL.Ljava/lang/String;");
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// NewString creates a local Java string; a null value gives a zero handle, which
				// stores null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// SetValue stores the string in the Java static field, so the local reference
					// is no longer needed after the call.
					_members.StaticFields.SetValue ("MEDIATION_URL.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					// The local string reference is deleted whether or not SetValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Tells the base class which member table to use for calls it makes on this object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class handle that this binding stands for, taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered with _members, which can differ from GetType()
			// when a subclass is in use.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object. It adopts javaReference under the
		/// given ownership and creates no new Java instance.
		/// </summary>
		protected URL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe URL (string? spec)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes no reference, so Handle is non-zero only if a Java instance was
			// already attached during construction. In that case the constructor returns instead
			// of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try so the finally block always deletes it; a null spec becomes a
			// zero handle.
			var native_spec = JNIEnv.NewString (spec);
			const string __id = "(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_spec);
				// StartCreateInstance uses GetType(), which may be a managed subclass, and returns
				// a local reference. SetHandle takes ownership of that reference before
				// FinishCreateInstance completes construction with the same arguments, so this
				// peer already holds its handle by then.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The spec string has been passed to Java, so its local reference is freed here
				// even if creation threw.
				JNIEnv.DeleteLocalRef (native_spec);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "")]
		public unsafe URL (string? protocol, string? host, int port, string? file)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_protocol = JNIEnv.NewString (protocol);
			var native_host = JNIEnv.NewString (host);
			var native_file = JNIEnv.NewString (file);
			// The id is the constructor's JNI signature alone; unlike methods, it carries no name
			// prefix.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V";
			try {
				// The slot order must match the signature: protocol, host, port, file. For
				// example, new URL("http", "example", 8080, "/a") fills slots 0 to 3 with two
				// strings, the int 8080, then "/a".
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_protocol);
				__args [1] = new JniArgumentValue (native_host);
				// port goes in as a plain int argument, so only the three string arguments have
				// local references to delete.
				__args [2] = new JniArgumentValue (port);
				__args [3] = new JniArgumentValue (native_file);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Each string reference made before the try is deleted here, including on failure;
				// a null argument was sent as a zero handle.
				JNIEnv.DeleteLocalRef (native_protocol);
				JNIEnv.DeleteLocalRef (native_host);
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V", "")]
		public unsafe URL (string? protocol, string? host, int port, string? file, global::Java.Net.URLStreamHandler? handler)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_protocol = JNIEnv.NewString (protocol);
			var native_host = JNIEnv.NewString (host);
			var native_file = JNIEnv.NewString (file);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_protocol);
				__args [1] = new JniArgumentValue (native_host);
				__args [2] = new JniArgumentValue (port);
				__args [3] = new JniArgumentValue (native_file);
				// handler passes its existing handle, or zero for null. Because this code did not
				// create it, it is only kept alive, not deleted.
				__args [4] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_protocol);
				JNIEnv.DeleteLocalRef (native_host);
				JNIEnv.DeleteLocalRef (native_file);
				// Keeps handler alive until the Java constructor has used its handle.
				GC.KeepAlive (handler);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe URL (string? protocol, string? host, string? file)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_protocol = JNIEnv.NewString (protocol);
			var native_host = JNIEnv.NewString (host);
			var native_file = JNIEnv.NewString (file);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				// Three string slots with no port, in the order protocol, host, file.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_protocol);
				__args [1] = new JniArgumentValue (native_host);
				__args [2] = new JniArgumentValue (native_file);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// All three local string references are released whether creation succeeded or
				// not.
				JNIEnv.DeleteLocalRef (native_protocol);
				JNIEnv.DeleteLocalRef (native_host);
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		[Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;)V", "")]
		public unsafe URL (global::Java.Net.URL? context, string? spec)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_spec = JNIEnv.NewString (spec);
			const string __id = "(Ljava/net/URL;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// context is passed by its existing handle, or as null through a zero handle, and
				// Java resolves spec against it.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_spec);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_spec);
				// Keeps context reachable until the Java constructor has finished with its handle.
				GC.KeepAlive (context);
			}
		}

		[Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V", "")]
		public unsafe URL (global::Java.Net.URL? context, string? spec, global::Java.Net.URLStreamHandler? handler)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_spec = JNIEnv.NewString (spec);
			const string __id = "(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// context and handler are borrowed handles, while spec is a new local string; only
				// spec is deleted in finally.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_spec);
				__args [2] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_spec);
				// Both borrowed wrappers are kept alive until after the constructor call, so their
				// handles stay valid throughout.
				GC.KeepAlive (context);
				GC.KeepAlive (handler);
			}
		}

	}
}
