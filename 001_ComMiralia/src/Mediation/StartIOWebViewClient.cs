/*
 * Binds an existing Java WebViewClient subclass to managed code so it can be created here and set
 * on a WebView. Its single public constructor takes no arguments: the Java object is allocated for
 * the runtime type, bound to this peer, and then its Java constructor runs.
 */
using Android.Runtime;

namespace Com.Miralia.Mediation;

/// <summary>
/// Peer for the Java class com/miralia/mediation/StartIOWebViewClient. It needs the Java class at
/// run time, because no wrapper is generated.
/// </summary>
[global::Android.Runtime.Register("com/miralia/mediation/StartIOWebViewClient", DoNotGenerateAcw=true)]
public class StartIOWebViewClient : global::Android.Webkit.WebViewClient {
	/// <summary>
	/// Java class handle for this binding; new hides the WebViewClient member of that name.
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

	protected StartIOWebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


	/// <summary>
	/// Created once per type; its class name must match the Register attribute, or lookups fail.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/miralia/mediation/StartIOWebViewClient", typeof (StartIOWebViewClient));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='StartIOWebViewClient']/constructor[@name='StartIOWebViewClient' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe StartIOWebViewClient ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// An already bound peer keeps its Java object and creates no second one.
		if (Handle != IntPtr.Zero)
			return;

		// No arguments, so null replaces the argument array and the signature is "()V".
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType(), null);
		// Binding before the constructor runs lets callbacks made during construction reach this
		// peer.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

}
