/*
 * Wraps the Java SecurityCheck type and its nested subclass Enable as managed peers. The abstract
 * base cannot be built from .NET. Instances come either from wrapping an existing Java object or
 * from constructing Enable from an RSA public key string, which Java receives as a new string.
 * Each class keeps its own peer-members table, so Enable's lookups go to the nested Java class
 * rather than to the base.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey.Config;

// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.config']/class[@name='SecurityCheck']"
[global::Android.Runtime.Register ("ir/calvavex/poolakey/config/SecurityCheck", DoNotGenerateAcw=true)]
public abstract class SecurityCheck : global::Java.Lang.Object {
	/// <summary>
	/// Caches the Java class and member lookups for the base type.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/config/SecurityCheck", typeof (SecurityCheck));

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
		// Gives the base this class's Java class handle, the same one class_ref returns.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// This constructor is protected so that subclasses such as Enable can wrap an existing Java
	/// object through it.
	/// </summary>
	protected SecurityCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.config']/class[@name='SecurityCheck.Enable']"
	[global::Android.Runtime.Register ("ir/calvavex/poolakey/config/SecurityCheck$Enable", DoNotGenerateAcw=true)]
	public sealed class Enable : global::IR.Calvavex.Poolakey.Config.SecurityCheck {
		/// <summary>
		/// Hides the base table with new, so lookups made through Enable target the nested Java
		/// class SecurityCheck$Enable.
		/// </summary>
		static readonly new global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("ir/calvavex/poolakey/config/SecurityCheck$Enable", typeof (Enable));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overridden so that an Enable instance reports its own table instead of the base's.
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
		/// Wraps an existing Java Enable object, as the base's wrapping constructor does.
		/// </summary>
		internal Enable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.config']/class[@name='SecurityCheck.Enable']/constructor[@name='SecurityCheck.Enable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Enable (string? rsaPublicKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, the Java object exists, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the key into a Java string local reference that this method owns until the
			// finally block.
			var native_rsaPublicKey = global::Android.Runtime.JNIEnv.NewString (rsaPublicKey);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_rsaPublicKey);
				global::Java.Interop.JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				// Taking over the new object's local reference as this peer's handle must come
				// before FinishCreateInstance, which receives this peer.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Released in finally, so the string's local reference is freed whether or not
				// creating the object throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_rsaPublicKey);
			}
		}
	}
}
