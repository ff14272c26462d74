/*
 * Supplies a concrete type so the runtime can wrap a Java Z0 object even though SdkBaseObject is
 * abstract. It adds no methods of its own; it only reports its own member table and managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/Z0", DoNotGenerateAcw=true)]
internal class SdkBaseObjectInvoker : SdkBaseObject {

	/// <summary>
	/// Public so the runtime can build it from a handle; it never creates a Java object.
	/// </summary>
	public SdkBaseObjectInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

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
	/// Its own table, keyed to the invoker type, so ThresholdType names SdkBaseObjectInvoker and
	/// not the abstract base.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/Z0", typeof (SdkBaseObjectInvoker));
}
