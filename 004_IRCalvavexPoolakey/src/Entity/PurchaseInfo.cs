/*
 * Reads the values of a Java PurchaseInfo object, each through its matching Java getter. Instances
 * come only from Java, through the internal wrapping constructor. Every getter follows the same
 * path. A key made of the getter name plus its JNI signature picks the cached method. The call is
 * made on this object's handle, and the returned Java string becomes a .NET string.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Entity;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.entity']/class[@name='PurchaseInfo']"
[global::Android.Runtime.Register ("ir/calvavex/poolakey/entity/PurchaseInfo", DoNotGenerateAcw=true)]
public sealed class PurchaseInfo : global::Java.Lang.Object {
	/// <summary>
	/// Holds the cached getter lookups, keyed by the __id strings below.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/entity/PurchaseInfo", typeof (PurchaseInfo));

	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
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

	/// <summary>
	/// Internal, so .NET code cannot build a purchase and only wraps objects that Java hands over.
	/// </summary>
	internal PurchaseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.entity']/class[@name='PurchaseInfo']/method[@name='getDataSignature' and count(parameter)=0]"
	public unsafe string? DataSignature {
		[global::Android.Runtime.Register ("getDataSignature", "()Ljava/lang/String;", "")]
		get {
			// The method name plus its signature identifies the Java method; ()Ljava/lang/String;
			// means no arguments and a String result.
			const string __id = "getDataSignature.()Ljava/lang/String;";
			// Called nonvirtually: the class is sealed, so no managed subclass can override the
			// getter.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets GetString release the returned local reference after copying
			// the text, so repeated reads do not pile up references.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.entity']/class[@name='PurchaseInfo']/method[@name='getOrderId' and count(parameter)=0]"
	public unsafe string? OrderId {
		[global::Android.Runtime.Register ("getOrderId", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getOrderId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Follows the same path as DataSignature. Each read crosses into Java again, since
			// nothing is cached on the .NET side.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.entity']/class[@name='PurchaseInfo']/method[@name='getOriginalJson' and count(parameter)=0]"
	public unsafe string? OriginalJson {
		[global::Android.Runtime.Register ("getOriginalJson", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getOriginalJson.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Like the other getters, this produces a fresh .NET string on every read.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.entity']/class[@name='PurchaseInfo']/method[@name='getPurchaseToken' and count(parameter)=0]"
	public unsafe string? PurchaseToken {
		[global::Android.Runtime.Register ("getPurchaseToken", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getPurchaseToken.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Follows the same path as the getters above, calling getPurchaseToken.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
