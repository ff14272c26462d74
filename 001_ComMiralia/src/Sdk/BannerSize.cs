/*
 * Wraps the Java class com/miralia/sdk/BannerSize. Four static properties return size objects
 * stored in Java static fields. Width and Height read and write the Java instance fields directly.
 * A constructor creates a new Java instance from a width and a height. No value is cached on the
 * managed side: each property access is a JNI field read or write resolved through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

[global::Android.Runtime.Register("com/miralia/sdk/BannerSize", DoNotGenerateAcw=true)]
public partial class BannerSize : global::Java.Lang.Object
{

	/// <summary>
	/// Each read fetches the Java static field anew and wraps the returned reference. The wrapper
	/// takes over the local reference, so nothing is left to free.
	/// </summary>
	[global::Android.Runtime.Register ("BANNER")]
	public static global::Com.Miralia.Sdk.BannerSize? Banner {
		get {
			const string __id = "BANNER.Lcom/miralia/sdk/BannerSize;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.BannerSize> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='BannerSize']/field[@name='height']"
	[global::Android.Runtime.Register ("height")]
	public int Height {
		// Reads the Java field on every access, so a value set from Java is seen at once.
		get {
			const string __id = "height.I";
			return _members.InstanceFields.GetInt32Value (__id, this);
		}
		// Writes straight into the Java object, with no range check on the managed side.
		set {
			const string __id = "height.I";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	[global::Android.Runtime.Register ("LARGE_BANNER")]
	public static global::Com.Miralia.Sdk.BannerSize? LargeBanner {
		get {
			const string __id = "LARGE_BANNER.Lcom/miralia/sdk/BannerSize;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.BannerSize> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[global::Android.Runtime.Register ("MEDIUM_RECTANGLE")]
	public static global::Com.Miralia.Sdk.BannerSize? MediumRectangle {
		get {
			const string __id = "MEDIUM_RECTANGLE.Lcom/miralia/sdk/BannerSize;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.BannerSize> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// A compile-time constant: callers copy the value into their own code, so a different value in
	/// the Java library would not reach code already built against this one.
	/// </summary>
	[global::Android.Runtime.Register ("SMART")]
	public const int Smart = (int) -2;

	[global::Android.Runtime.Register ("SMART_BANNER")]
	public static global::Com.Miralia.Sdk.BannerSize? SmartBanner {
		get {
			const string __id = "SMART_BANNER.Lcom/miralia/sdk/BannerSize;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.BannerSize> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk']/class[@name='BannerSize']/field[@name='width']"
	[global::Android.Runtime.Register ("width")]
	public int Width {
		// Same direct field access as Height, keyed by the id width.I.
		get {
			const string __id = "width.I";
			return _members.InstanceFields.GetInt32Value (__id, this);
		}
		set {
			const string __id = "width.I";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	/// <summary>
	/// Also a constant, with the same caveat as Smart.
	/// </summary>
	[global::Android.Runtime.Register ("FULL")]
	public const int Full = (int) -1;

	/// <summary>
	/// Hides the inherited class_ref so code in this assembly gets the JNI class handle for
	/// BannerSize.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

#pragma warning restore 1591

	/// <summary>
	/// Wraps a reference handed in from Java, such as the ones returned by the static properties.
	/// </summary>
	protected BannerSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.Register (".ctor", "(II)V", "")]
	public unsafe BannerSize (int width, int height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java instance already exists for this object, so construction
		// stops here.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// The two slots are filled in the order width, height to match the (II)V signature;
		// swapping them would swap the Java fields.
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (width);
		__args [1] = new JniArgumentValue (height);
		var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// The same argument block is reused for the Java constructor call, which runs once the
		// handle is set.
		_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
	}

#pragma warning disable 1591

	/// <summary>
	/// Every field id above, such as height.I, is resolved against this Java class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/BannerSize", typeof (BannerSize));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Compared with an object's actual type to decide between virtual and non-virtual Java calls.
	/// </summary>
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
