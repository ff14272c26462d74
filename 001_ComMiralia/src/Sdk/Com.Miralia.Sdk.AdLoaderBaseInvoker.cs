/*
 * Supplies a concrete managed type, so that Java objects of class Y0 can be wrapped even though
 * AdLoaderBase is abstract. It keeps a member table keyed to its own type and forwards LoadAd to
 * the Java object. Virtual dispatch means the b(...) of the object's concrete Java class is the
 * one that runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/Y0", DoNotGenerateAcw=true)]
internal class AdLoaderBaseInvoker : AdLoaderBase {

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Separate table so that ManagedPeerType reports AdLoaderBaseInvoker and not the abstract
	/// base.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/Y0", typeof (AdLoaderBaseInvoker));

	/// <summary>
	/// Can only be built from an existing Java reference; it offers no way to create a new Java
	/// object.
	/// </summary>
	public AdLoaderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	[global::Android.Runtime.Register ("b", "(Landroid/content/Context;Lorg/json/JSONObject;Lcom/miralia/sdk/MiraliaCallback;Ljava/lang/Long;)V", "GetB_Landroid_content_Context_Lorg_json_JSONObject_Lcom_miralia_sdk_MiraliaCallback_Ljava_lang_Long_Handler")]
	public override unsafe void LoadAd (global::Android.Content.Context? p0, global::Org.Json.JSONObject? p1, global::Com.Miralia.Sdk.MiraliaCallback? p2, global::Java.Lang.Long? p3)
	{
		try {
			// Four slots, filled in the same order as the parameters in the JNI signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			// Abstract dispatch resolves b on the Java object's own class, so the implementation
			// in its concrete Java subclass runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("b.(Landroid/content/Context;Lorg/json/JSONObject;Lcom/miralia/sdk/MiraliaCallback;Ljava/lang/Long;)V", this, __args);
		} finally {
			// Keeps each argument wrapper reachable until the call returns, so the collector
			// cannot release a Java reference the call is still using.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			GC.KeepAlive (p3);
		}
	}

}
