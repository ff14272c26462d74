/*
 * Wraps the Java class com/miralia/sdk/D0 and exposes its int field a as Weight. The class is
 * sealed, so an instance's runtime type is always PlacementConfig itself. The public constructor
 * creates a new Java instance. The internal one wraps a reference handed in from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/D0", DoNotGenerateAcw=true)]
public sealed partial class PlacementConfig : global::Java.Lang.Object
{
#pragma warning disable 1591

	/// <summary>
	/// Internal, so only this assembly can wrap an existing Java reference.
	/// </summary>
	internal PlacementConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe PlacementConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java instance already exists, so no second one is created.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='D0']/field[@name='a']"
	[global::Android.Runtime.Register ("a")]
	public int Weight {
		// Reads the Java field a on every access, with no copy kept on the managed side.
		get {
			const string __id = "a.I";
			return _members.InstanceFields.GetInt32Value (__id, this);
		}
		// Writes into the Java field directly, with no range check here.
		set {
			const string __id = "a.I";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

#pragma warning restore 1591

#pragma warning disable 1591

	/// <summary>
	/// Field and constructor lookups above resolve against com/miralia/sdk/D0 through this table.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/D0", typeof (PlacementConfig));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

#pragma warning restore 1591
}
