/*
 * Exposes a Java class as a sealed managed peer, so managed code can read and write one of its
 * list fields and call its Java methods through JNI. Every member looks up its Java field or
 * method through the shared static _members table, passing an id string made of the Java name and
 * its JNI signature. Arguments are placed as JNI values in a small stack buffer, and results are
 * wrapped back into managed objects. Local references made for arguments are deleted in finally
 * blocks. References returned from Java are passed on with TransferLocalRef, so the managed
 * wrapper owns and releases them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Networks.Miralia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaAdapter']"
	[global::Android.Runtime.Register ("com/miralia/sdk/networks/miralia/MiraliaAdapter", DoNotGenerateAcw=true)]
	public sealed class MiraliaAdapter : global::Com.Miralia.Sdk.AdPlatformBridge {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaAdapter']/field[@name='k' and @jni-type='Ljava/util/ArrayList;']"
		[Register ("k")]
		public System.Collections.IList Items {
			get {
				// Reads the Java ArrayList field k as a local reference. TransferLocalRef makes
				// the returned JavaList the owner of that reference, so this getter has nothing
				// left to release.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("k.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Converts the managed list into a Java list local reference, which is only needed
				// until SetValue has stored it in the field.
				IntPtr local_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("k.Ljava/util/ArrayList;", this, new JniObjectReference (local_value));
				} finally {
					// Deleting in the finally runs even when SetValue throws, so repeated sets do
					// not pile up local references in the JNI frame.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				// Handle of the Java class that _members resolved from the class name below.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One lookup table per type, keyed by the Java class name. The string must match the
		/// Register attribute, or every field and method lookup in this class fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/networks/miralia/MiraliaAdapter", typeof (MiraliaAdapter));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's table makes the base class's JNI helpers resolve members
			// against this Java class rather than the parent's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType give the base runtime this binding's Java class and
			// managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is not represented in the Metadata.xml file, so no XPath can be generated for it.
		internal MiraliaAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaAdapter']/constructor[@name='MiraliaAdapter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MiraliaAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a base constructor already bound a Java object, returning here keeps a second
			// Java instance from being created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is allocated for the runtime type, and its handle is bound with
			// SetHandle. Only then does FinishCreateInstance run the Java no-argument constructor,
			// so any callback made from that constructor can already find this managed instance.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaAdapter']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("a", "(Z)V", "")]
		public unsafe override void SetActive (bool loggingEnabled)
		{
			// The id joins the Java method name and its JNI signature with a dot. It must match
			// the Java member exactly, or the lookup fails on the first call.
			const string __id = "a.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is stored as a JNI boolean in the single argument slot.
			__args [0] = new JniArgumentValue (loggingEnabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaAdapter']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Lcom/miralia/sdk/Y0;", "")]
		public unsafe override global::Com.Miralia.Sdk.AdLoaderBase GetState ()
		{
			const string __id = "c.()Lcom/miralia/sdk/Y0;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The returned local reference goes to GetObject, which hands back an AdLoaderBase
				// wrapper that takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdLoaderBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaAdapter']/method[@name='h' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("h", "(Ljava/lang/String;)V", "")]
		public unsafe void SetLabel (string value)
		{
			const string __id = "h.(Ljava/lang/String;)V";
			// The Java string is a local reference that has to stay valid for the whole call, so
			// it is deleted only in the finally.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Nonvirtual invocation runs this class's own Java implementation even if the Java
				// object's class overrides the method.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaAdapter']/method[@name='j' and count(parameter)=0]"
		[Register ("j", "()V", "")]
		public unsafe override void Reset ()
		{
			const string __id = "j.()V";
			// No arguments, so null is passed in place of an argument buffer.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaAdapter']/method[@name='o' and count(parameter)=0]"
		[Register ("o", "()Ljava/lang/String;", "")]
		public unsafe string GetAdapterName ()
		{
			const string __id = "o.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString builds the managed string and releases the local reference that Java
				// returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
