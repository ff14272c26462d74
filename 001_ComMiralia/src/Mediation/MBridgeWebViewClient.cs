/*
 * Binds an existing Java WebViewClient subclass to managed code so instances can be created here
 * and given to a WebView. Its single public constructor takes no arguments: it allocates the Java
 * object for the runtime type, binds it to this peer, then runs the Java constructor.
 */
using Android.Runtime;

namespace Com.Miralia.Mediation;

/// <summary>
/// Peer for the Java class com/miralia/mediation/MBridgeWebViewClient. No Java wrapper is generated,
/// so the Java class must be present in the app.
/// </summary>
[global::Android.Runtime.Register("com/miralia/mediation/MBridgeWebViewClient", DoNotGenerateAcw=true)]
public class MBridgeWebViewClient : global::Android.Webkit.WebViewClient {
	/// <summary>
	/// JNI handle of the Java class; new hides the WebViewClient member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected MBridgeWebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


	/// <summary>
	/// Built once per type; lookups fail if the name does not match the Register attribute.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/miralia/mediation/MBridgeWebViewClient", typeof (MBridgeWebViewClient));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='MBridgeWebViewClient']/constructor[@name='MBridgeWebViewClient' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe MBridgeWebViewClient ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle already set means the Java object exists and a second one must not be created.
		if (Handle != IntPtr.Zero)
			return;

		// A no-argument constructor passes null in place of an argument array and uses the "()V"
		// signature.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType(), null);
		// The peer is bound before the Java constructor runs, so callbacks during construction
		// reach this object.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

}
