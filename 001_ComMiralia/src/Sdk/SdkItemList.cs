/*
 * Wraps a Java com/miralia/sdk/N object, created with its no-argument constructor, and returns the
 * java.util.ArrayList from its method a as a .NET IList through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk
{
	/// <summary>
	/// Binds com/miralia/sdk/N, which exposes its items as a Java ArrayList.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/N", DoNotGenerateAcw=true)]
	public sealed class SdkItemList : global::Java.Lang.Object {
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
		/// Internal, so the runtime uses it to wrap a Java object that already exists.
		/// </summary>
		internal SdkItemList (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SdkItemList ()
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when the runtime has already attached a Java object to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// No arguments match the ()V signature, so null is passed as the argument array to
			// both Start and Finish.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("a", "()Ljava/util/ArrayList;", "")]
		public unsafe global::System.Collections.IList GetItems ()
		{
			const string __id = "a.()Ljava/util/ArrayList;";
			// A nonvirtual call runs the a that com/miralia/sdk/N declares and returns a local
			// reference to the ArrayList.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// FromJniHandle takes over the local reference and returns an IList over the Java
			// list, so element access goes through JNI.
			return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Maps com/miralia/sdk/N to this type; both the constructor and GetItems resolve through
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/N", typeof (SdkItemList));
	}
}
