/*
 * Wraps an existing Java URL subclass so managed code can construct it and read or write its
 * static useProxy flag over JNI. A single static member table ties the Java class name to this
 * type and handles the field access, the class lookups and the constructor calls. Each constructor
 * makes JNI local references for its strings, places them and any object handles in a stack array
 * in signature order, allocates the Java object and binds it to this peer, runs the matching Java
 * constructor, then frees the local references.
 */
using Android.Runtime;

namespace Com.Miralia.Mediation;

/// <summary>
/// Peer for the Java class com/miralia/mediation/StartIOURL; the Java class must already exist,
/// because no wrapper is generated.
/// </summary>
[global::Android.Runtime.Register("com/miralia/mediation/StartIOURL", DoNotGenerateAcw=true)]
public class StartIOURL : global::Java.Net.URL {
	

	/// <summary>
	/// No value is cached on the managed side; every get or set crosses JNI, so the flag is shared
	/// with all instances and with Java code.
	/// </summary>
	[global::Android.Runtime.Register ("useProxy")]
	public static bool UseProxy {
		get {
			// The id pairs the field name with JNI type code Z (boolean), so the Java field must
			// be a boolean for the lookup to succeed.
			const string __id = "useProxy.Z";
		
			var __v = _members.StaticFields.GetBooleanValue (__id);
			return __v;
		}
		set {
			const string __id = "useProxy.Z";
		
			// Uses the same id as the getter, so both reach the same Java static field.
			_members.StaticFields.SetValue (__id, value);
		}
	}

	/// <summary>
	/// Java class handle for this binding; new hides the inherited URL member.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Routes the base peer's member lookups to this type's table and so to this Java class.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Supplies the base peer with this binding's Java class handle.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Supplies the managed type that the member table was created for.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Lets the runtime wrap an existing Java object; transfer decides whether the peer adopts the
	/// given reference.
	/// </summary>
	protected StartIOURL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


	/// <summary>
	/// Created once on first use of the type; the name must equal the one in the Register
	/// attribute.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/miralia/mediation/StartIOURL", typeof (StartIOURL));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='StartIOURL']/constructor[@name='URL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
	public unsafe StartIOURL (string spec)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when this peer already holds a Java object, so no duplicate instance is
		// made.
		if (Handle != IntPtr.Zero)
			return;

		// The local reference for spec is released in the finally block whether the Java
		// constructor succeeds or throws.
		var native_spec = global::Android.Runtime.JNIEnv.NewString (spec);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_spec);
			// Allocation only; the Java constructor has not run yet, and GetType() gives a managed
			// subclass its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType(), __args);
			// Binding happens before construction so managed callbacks made by the Java
			// constructor find this peer; the local reference passes to the peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The signature string picks the Java constructor and must agree with the argument
			// array.
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_spec);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='StartIOURL']/constructor[@name='URL' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "")]
	public unsafe StartIOURL (string protocol, string host, int port, string file)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Same early return when a handle is already bound.
		if (Handle != IntPtr.Zero)
			return;

		var native_protocol = global::Android.Runtime.JNIEnv.NewString (protocol);
		var native_host = global::Android.Runtime.JNIEnv.NewString (host);
		var native_file = global::Android.Runtime.JNIEnv.NewString (file);
		try {
			// Slots follow the signature order; with ("http", "h", 80, "/") slot 2 holds the raw
			// int 80 and the other three slots hold string references.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_protocol);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_host);
			__args [2] = new global::Java.Interop.JniArgumentValue (port);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_file);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", this, __args);
		} finally {
			// All three string references are freed, since each was made before the try.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_protocol);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_host);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='StartIOURL']/constructor[@name='URL' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.net.URLStreamHandler']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V", "")]
	public unsafe StartIOURL (string protocol, string host, int port, string file, global::Java.Net.URLStreamHandler? handler)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_protocol = global::Android.Runtime.JNIEnv.NewString (protocol);
		var native_host = global::Android.Runtime.JNIEnv.NewString (host);
		var native_file = global::Android.Runtime.JNIEnv.NewString (file);
		try {
			// One slot more than the four-argument form, for the stream handler.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [5];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_protocol);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_host);
			__args [2] = new global::Java.Interop.JniArgumentValue (port);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_file);
			// Null becomes a null Java reference; a non-null handler lends its existing handle
			// without a new reference.
			__args [4] = new global::Java.Interop.JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_protocol);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_host);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
			// The handler wrapper stays reachable until after the JNI call, so its Java object is
			// not released during the call.
			GC.KeepAlive (handler);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='StartIOURL']/constructor[@name='URL' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe StartIOURL (string protocol, string host, string file)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_protocol = global::Android.Runtime.JNIEnv.NewString (protocol);
		var native_host = global::Android.Runtime.JNIEnv.NewString (host);
		var native_file = global::Android.Runtime.JNIEnv.NewString (file);
		try {
			// No port in this signature, so three slots.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_protocol);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_host);
			__args [2] = new global::Java.Interop.JniArgumentValue (native_file);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_protocol);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_host);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='StartIOURL']/constructor[@name='URL' and count(parameter)=2 and parameter[1][@type='java.net.URL'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;)V", "")]
	public unsafe StartIOURL (global::Java.Net.URL? context, string spec)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_spec = global::Android.Runtime.JNIEnv.NewString (spec);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// Context is passed by its existing handle, or as null when absent.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_spec);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;Ljava/lang/String;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_spec);
			// Only spec was given a local reference; context is merely kept alive until the call
			// returns.
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='StartIOURL']/constructor[@name='URL' and count(parameter)=3 and parameter[1][@type='java.net.URL'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.net.URLStreamHandler']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V", "")]
	public unsafe StartIOURL (global::Java.Net.URL? context, string spec, global::Java.Net.URLStreamHandler? handler)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_spec = global::Android.Runtime.JNIEnv.NewString (spec);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_spec);
			// The handler slot uses the same null rule as the context slot.
			__args [2] = new global::Java.Interop.JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_spec);
			GC.KeepAlive (context);
			// Both object arguments stay reachable until construction completes.
			GC.KeepAlive (handler);
		}
	}

}
