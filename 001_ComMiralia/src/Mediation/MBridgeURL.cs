/*
 * Wraps an existing Java URL subclass so managed code can create its instances and read or write
 * its static useProxy flag through JNI. One static JniPeerMembers table, built once for the type,
 * maps the Java class name to this managed type and serves the field access, the class lookups and
 * every constructor call. Each public constructor turns its strings into JNI local references and
 * packs them, with any object handles, into a stack array in signature order. It then has the Java
 * object allocated and bound to this peer, runs the matching Java constructor, and frees the local
 * references.
 */
using Android.Runtime;

namespace Com.Miralia.Mediation;

/// <summary>
/// Managed peer for the Java class com/miralia/mediation/MBridgeURL. DoNotGenerateAcw means no Java
/// callable wrapper is generated, so the Java class must already exist in the app at run time.
/// </summary>
[global::Android.Runtime.Register("com/miralia/mediation/MBridgeURL", DoNotGenerateAcw=true)]
public class MBridgeURL : global::Java.Net.URL {
	

	/// <summary>
	/// The getter and setter go straight to the Java static field on every access and keep no
	/// managed copy. A change made from Java is therefore seen here at once, and a value set here
	/// holds for every instance and every Java caller.
	/// </summary>
	[global::Android.Runtime.Register ("useProxy")]
	public static bool UseProxy {
		get {
			// The id joins the field name to its JNI type code, and Z means boolean, so the Java
			// field must be declared boolean or the lookup fails.
			const string __id = "useProxy.Z";
		
			var __v = _members.StaticFields.GetBooleanValue (__id);
			return __v;
		}
		set {
			const string __id = "useProxy.Z";
		
			// Writes through the same id, so the getter and setter always address the same Java
			// field.
			_members.StaticFields.SetValue (__id, value);
		}
	}

	/// <summary>
	/// JNI handle of the Java class itself; new hides the inherited URL member, so code in this
	/// type resolves to the subclass rather than to java.net.URL.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Hands the base peer this type's member table, so inherited lookups go through this Java
		// class instead of the base URL class.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Reports this binding's Java class handle to the base peer.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Reports the managed type that the member table was built for, which matches the Java
		// class name above.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime uses this to wrap a Java object that already exists; transfer says whether the
	/// peer takes over the given reference or makes its own.
	/// </summary>
	protected MBridgeURL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


	/// <summary>
	/// A static readonly field is set once on first use of the type; the class name string must
	/// match the Register attribute above, or every lookup through it fails.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/miralia/mediation/MBridgeURL", typeof (MBridgeURL));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='MBridgeURL']/constructor[@name='URL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
	public unsafe MBridgeURL (string spec)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle already set means the peer is bound to an existing Java object, so a second
		// Java instance must not be made.
		if (Handle != IntPtr.Zero)
			return;

		// Creates a JNI local reference to a Java copy of spec; the finally block frees it even if
		// the Java constructor throws.
		var native_spec = global::Android.Runtime.JNIEnv.NewString (spec);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_spec);
			// Allocates the Java object for the runtime type without running a constructor yet;
			// GetType() lets a managed subclass get its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType(), __args);
			// Binds the peer to the new handle before the constructor runs, so calls back into
			// managed code during construction find this object; TransferLocalRef gives the local
			// reference to the peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor picked by the signature string, which must describe the
			// argument array exactly in count, type and order.
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_spec);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='MBridgeURL']/constructor[@name='URL' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "")]
	public unsafe MBridgeURL (string protocol, string host, int port, string file)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Same guard as above: an already bound peer skips creating the Java object.
		if (Handle != IntPtr.Zero)
			return;

		var native_protocol = global::Android.Runtime.JNIEnv.NewString (protocol);
		var native_host = global::Android.Runtime.JNIEnv.NewString (host);
		var native_file = global::Android.Runtime.JNIEnv.NewString (file);
		try {
			// Four slots in signature order; for example ("https", "h", 8080, "/p") puts the
			// protocol reference in 0, the host reference in 1, the raw int 8080 in 2 and the file
			// reference in 3.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_protocol);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_host);
			__args [2] = new global::Java.Interop.JniArgumentValue (port);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_file);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", this, __args);
		} finally {
			// Each local reference is freed on its own, since all three were created before the
			// try.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_protocol);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_host);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='MBridgeURL']/constructor[@name='URL' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.net.URLStreamHandler']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V", "")]
	public unsafe MBridgeURL (string protocol, string host, int port, string file, global::Java.Net.URLStreamHandler? handler)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_protocol = global::Android.Runtime.JNIEnv.NewString (protocol);
		var native_host = global::Android.Runtime.JNIEnv.NewString (host);
		var native_file = global::Android.Runtime.JNIEnv.NewString (file);
		try {
			// Five slots: the four of the previous constructor plus the stream handler in the
			// last.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [5];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_protocol);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_host);
			__args [2] = new global::Java.Interop.JniArgumentValue (port);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_file);
			// A null handler is passed as a null JNI reference; otherwise the wrapper's existing
			// handle is passed and no new reference is made.
			__args [4] = new global::Java.Interop.JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_protocol);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_host);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
			// Keeps the managed handler wrapper reachable until the Java call has returned, so its
			// Java reference cannot be released during the call.
			GC.KeepAlive (handler);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='MBridgeURL']/constructor[@name='URL' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe MBridgeURL (string protocol, string host, string file)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_protocol = global::Android.Runtime.JNIEnv.NewString (protocol);
		var native_host = global::Android.Runtime.JNIEnv.NewString (host);
		var native_file = global::Android.Runtime.JNIEnv.NewString (file);
		try {
			// This signature has no port, so three reference slots suffice.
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

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='MBridgeURL']/constructor[@name='URL' and count(parameter)=2 and parameter[1][@type='java.net.URL'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;)V", "")]
	public unsafe MBridgeURL (global::Java.Net.URL? context, string spec)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_spec = global::Android.Runtime.JNIEnv.NewString (spec);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null context reaches the Java constructor as null; otherwise the context wrapper's
			// own handle is used.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_spec);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;Ljava/lang/String;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_spec);
			// Holds the context wrapper alive past the JNI call; only spec needed a local
			// reference, so only it is deleted.
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='MBridgeURL']/constructor[@name='URL' and count(parameter)=3 and parameter[1][@type='java.net.URL'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.net.URLStreamHandler']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V", "")]
	public unsafe MBridgeURL (global::Java.Net.URL? context, string spec, global::Java.Net.URLStreamHandler? handler)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_spec = global::Android.Runtime.JNIEnv.NewString (spec);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_spec);
			// The handler follows the same null rule as the context in slot 0.
			__args [2] = new global::Java.Interop.JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V", GetType(), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_spec);
			GC.KeepAlive (context);
			// Both object arguments are kept reachable until construction has finished.
			GC.KeepAlive (handler);
		}
	}

}
