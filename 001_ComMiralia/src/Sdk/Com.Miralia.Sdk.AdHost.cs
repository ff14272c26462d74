/*
 * Wraps a Java object of class com/miralia/sdk/G so managed code can read and write its Context
 * field a and call its methods b and c. Every access goes through JNI using the shared _members
 * table. Instances only come from Java, through the internal handle constructor, so this wrapper
 * never creates the Java object itself.
 */
using System;
using Android.Runtime;

namespace Com.Miralia.Sdk {
	/// <summary>
	/// Binds to the Java class com/miralia/sdk/G; there is no public constructor, so instances only
	/// come from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/G", DoNotGenerateAcw=true)]
	public sealed class AdHost : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("a")]
		public global::Android.Content.Context AppContext {
			get {
			// The key joins the Java field name and its type descriptor with a dot, and it must
			// match the Java field exactly or the lookup fails.
			const string __id = "a.Landroid/content/Context;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from the field read to the returned
				// wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a new local reference to value. The finally block deletes
				// it after the write, because local references are a limited per-thread resource
				// and the field holds the object on its own.
				const string __id = "a.Landroid/content/Context;";IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds to.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/G", typeof (AdHost));

		/// <summary>
		/// Used when Java already holds the object; transfer tells the base class whether to take
		/// over javaReference or leave it with the caller.
		/// </summary>
		internal AdHost (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("b", "()Landroid/content/Context;", "")]
		public unsafe global::Android.Content.Context GetContext ()
		{
			// A nonvirtual call runs G's own b even if a Java subclass overrides it.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("b.()Landroid/content/Context;", this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("c", "()V", "")]
		public unsafe void Close ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("c.()V", this, null);
		}

	}
}
