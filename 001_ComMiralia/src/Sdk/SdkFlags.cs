/*
 * Wraps a Java com/miralia/sdk/M0 object constructed from a string, an int and a bool, and exposes
 * four of its methods: a returns a string, b and c return booleans, and d returns nothing. Every
 * call is a nonvirtual JNI call made through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk
{
	/// <summary>
	/// Binds the Java class com/miralia/sdk/M0 holding a text value and two boolean states.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/M0", DoNotGenerateAcw=true)]
	public sealed class SdkFlags : global::Java.Lang.Object {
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
		/// Internal, so only the runtime wraps an existing Java object this way; callers use the
		/// three-argument constructor.
		/// </summary>
		internal SdkFlags (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;IZ)V", "")]
		public unsafe SdkFlags (string? p0, int p1, bool p2)
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java side exists, so building a second object
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Three slots in the order of the signature (String, int, boolean), so p2 travels as a
			// JNI boolean in the last position.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			// The Java string reference is deleted in finally once construction has either
			// finished or thrown.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// Start allocates the Java object; Finish runs its constructor only after
				// SetHandle has tied that object to this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IZ)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IZ)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("a", "()Ljava/lang/String;", "")]
		public unsafe string GetText ()
		{
			const string __id = "a.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// TransferLocalRef converts the string and then releases the returned reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("b", "()Z", "")]
		public unsafe bool IsReady ()
		{
			const string __id = "b.()Z";
			// The JNI boolean comes back already converted to a .NET bool, with no reference to
			// clean up.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("c", "()Z", "")]
		public unsafe bool IsActive ()
		{
			const string __id = "c.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("d", "()V", "")]
		public unsafe void Reset ()
		{
			const string __id = "d.()V";
			// This wrapper has no fields, so whatever d changes lives in the Java object.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Maps com/miralia/sdk/M0 to this type and caches the method lookups that each call above
		/// uses.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/M0", typeof (SdkFlags));
	}
}
