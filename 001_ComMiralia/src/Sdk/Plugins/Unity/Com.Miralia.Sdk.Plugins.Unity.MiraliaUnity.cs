/*
 * Forwards static calls from managed code to this class's Java counterpart; they take an
 * Application, Context or Activity, string ids and a bool. Each method finds its Java method in
 * _members.StaticMethods by a "name.signature" key, packs its arguments into a stack array and
 * makes the call, and no managed state is kept between calls. Strings are copied into Java local
 * references that are deleted in finally, and object arguments are kept alive until the call
 * returns. An instance can still be constructed, but none of the shown calls use one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Plugins.Unity;

// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']"
[global::Android.Runtime.Register("com/miralia/sdk/plugins/unity/MiraliaUnity", DoNotGenerateAcw=true)]
public class MiraliaUnity : global::Java.Lang.Object
{
	/// <summary>
	/// Returns the JNI class handle that _members resolved for this class.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Keyed to this type. A managed subclass has a GetType() that differs from this
	/// ManagedPeerType, which is how the runtime tells it from a plain wrapper.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/plugins/unity/MiraliaUnity", typeof (MiraliaUnity));

	/// <summary>
	/// Wraps a Java reference that already exists; transfer says who owns that reference.
	/// </summary>
	protected MiraliaUnity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/constructor[@name='MiraliaUnity' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe MiraliaUnity () : base (
		IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creating a Java object when a handle is already set.
		if (Handle != IntPtr.Zero)
			return;

		// Passing GetType() lets a managed subclass get its own Java counterpart instead of this
		// class.
		var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/method[@name='configure' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("configure", "(Landroid/app/Application;Ljava/lang/String;)V", "")]
	public static unsafe void Configure (global::Android.App.Application? application, string? appId)
	{
		// NewString creates a Java local reference for appId, which this method must delete.
		var native_appId = JNIEnv.NewString (appId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// application goes across as its existing Java reference; only the string needed
			// converting.
			__args [0] = new JniArgumentValue (application);
			__args [1] = new JniArgumentValue (native_appId);
			// A static call has no this, so the key alone selects configure on the class.
			_members.StaticMethods.InvokeVoidMethod ("configure.(Landroid/app/Application;Ljava/lang/String;)V", __args);
		} finally {
			// Deleted in finally so the local reference is freed even if Java throws; application
			// belongs to the caller, so it is only kept alive.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
			GC.KeepAlive (application);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/method[@name='isLoaded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("isLoaded", "(Ljava/lang/String;)Z", "")]
	public static unsafe bool IsLoaded (string? placementId)
	{
		// The Z in the signature makes the Java boolean come back as a C# bool.
		var native_placementId = JNIEnv.NewString (placementId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_placementId);
			return _members.StaticMethods.InvokeBooleanMethod ("isLoaded.(Ljava/lang/String;)Z", __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/method[@name='prepareInterstitialAd' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("prepareInterstitialAd", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
	public static unsafe void PrepareInterstitialAd (global::Android.Content.Context? context, string? placementId)
	{
		// Each prepare call follows the same steps: convert the id, make the call, free the
		// reference.
		var native_placementId = JNIEnv.NewString (placementId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context);
			__args [1] = new JniArgumentValue (native_placementId);
			_members.StaticMethods.InvokeVoidMethod ("prepareInterstitialAd.(Landroid/content/Context;Ljava/lang/String;)V", __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/method[@name='prepareRewardedAd' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("prepareRewardedAd", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
	public static unsafe void PrepareRewardedAd (global::Android.Content.Context? context, string? placementId)
	{
		// Differs from PrepareInterstitialAd only in the Java method name in the key; the argument
		// layout is the same.
		var native_placementId = JNIEnv.NewString (placementId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context);
			__args [1] = new JniArgumentValue (native_placementId);
			_members.StaticMethods.InvokeVoidMethod ("prepareRewardedAd.(Landroid/content/Context;Ljava/lang/String;)V", __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/method[@name='setLoggingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[global::Android.Runtime.Register ("setLoggingEnabled", "(Z)V", "")]
	public static unsafe void SetLoggingEnabled (bool enabled)
	{
		// A bool needs no JNI reference, so nothing has to be freed afterwards.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (enabled);
		_members.StaticMethods.InvokeVoidMethod ("setLoggingEnabled.(Z)V", __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/method[@name='setUpGDPRDialog' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
	[global::Android.Runtime.Register ("setUpGDPRDialog", "(Landroid/app/Activity;)V", "")]
	public static unsafe void SetUpGDPRDialog (global::Android.App.Activity? activity)
	{
		// The Activity is passed as its Java reference; nothing is converted, so finally only
		// keeps the wrapper alive.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (activity);
			_members.StaticMethods.InvokeVoidMethod ("setUpGDPRDialog.(Landroid/app/Activity;)V", __args);
		} finally {
			GC.KeepAlive (activity);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("setUserId", "(Ljava/lang/String;)V", "")]
	public static unsafe void SetUserId (string? userId)
	{
		// Makes one local string reference, which is freed in finally.
		var native_userId = JNIEnv.NewString (userId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_userId);
			_members.StaticMethods.InvokeVoidMethod ("setUserId.(Ljava/lang/String;)V", __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/class[@name='MiraliaUnity']/method[@name='showAd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("showAd", "(Ljava/lang/String;)V", "")]
	public static unsafe void ShowAd (string? placementId)
	{
		// Converts the id the same way as IsLoaded, but the (Ljava/lang/String;)V signature
		// returns nothing.
		var native_placementId = JNIEnv.NewString (placementId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_placementId);
			_members.StaticMethods.InvokeVoidMethod ("showAd.(Ljava/lang/String;)V", __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
		}
	}

}
