/*
 * Gives managed code a typed wrapper for Java objects of class Z0 without exposing any of Z0's
 * methods. There is no public constructor, so managed code cannot create a Z0. Instances only come
 * from existing Java references that a subclass passes to the protected constructor. The member
 * table and the threshold overrides tie the wrapper to Z0, which lets the runtime tell it apart
 * from managed subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

/// <summary>
/// Abstract binding for com/miralia/sdk/Z0; concrete Java objects of this type are wrapped through
/// SdkBaseObjectInvoker.
/// </summary>
[global::Android.Runtime.Register("com/miralia/sdk/Z0", DoNotGenerateAcw=true)]
public abstract class SdkBaseObject : global::Java.Lang.Object
{
	/// <summary>
	/// Returns the JNI class handle that _members resolved for Z0.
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
	/// Keyed to SdkBaseObject so that ThresholdType reports it; SdkBaseObjectInvoker keeps a table
	/// of its own.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/Z0", typeof (SdkBaseObject));

	/// <summary>
	/// transfer decides whether the wrapper owns the reference it receives; for example,
	/// TransferLocalRef takes over a local reference.
	/// </summary>
	protected SdkBaseObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
