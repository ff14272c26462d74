/*
 * Wraps a Java com/miralia/sdk/L object built from a string and an int, and exposes two of its
 * methods: a, which returns a string, and b, which returns an int; construction and both calls go
 * over JNI through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk
{
	/// <summary>
	/// Binds the Java class com/miralia/sdk/L; DoNotGenerateAcw means no Java wrapper is generated,
	/// so the SDK's own class must be present at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/L", DoNotGenerateAcw=true)]
	public sealed class LabelEntry : global::Java.Lang.Object {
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

		/// <summary>
		/// Internal, so only the runtime wraps existing Java objects of this type; outside code
		/// must use the public constructor.
		/// </summary>
		internal LabelEntry (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe LabelEntry (string? p0, int p1)
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so the constructor returns
			// without creating another one.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots in the order of the signature (Ljava/lang/String;I)V: the string reference
			// first, then the int.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// This local reference is owned here, and the finally block deletes it whether
			// construction finishes or fails.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// The handle from StartCreateInstance has to be attached before
				// FinishCreateInstance runs the Java constructor on this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("a", "()Ljava/lang/String;", "")]
		public unsafe string GetLabel ()
		{
			const string __id = "a.()Ljava/lang/String;";
			// A nonvirtual call runs the a that com/miralia/sdk/L declares and skips any Java
			// subclass override.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// TransferLocalRef converts the returned reference and then releases it; the ! only
			// silences the compiler, so nothing here checks for null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("b", "()I", "")]
		public unsafe int GetCount ()
		{
			const string __id = "b.()I";
			// An int result is a primitive, so there is no reference to release.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/L", typeof (LabelEntry));
	}
}
