/*
 * Binds the Java class com/miralia/sdk/networks/mbridge/MBridgeAdapter into .NET as a sealed
 * AdPlatformBridge, so managed code can create it and call three of its Java instance methods over
 * JNI. One static JniPeerMembers caches the class and method lookups, and every member goes
 * through it. The constructor creates the Java object and attaches its handle first. After that,
 * SetActive, GetState and Reset each dispatch by a name-and-signature string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Networks.Mbridge {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.sdk.networks.mbridge']/class[@name='MBridgeAdapter']"
	[global::Android.Runtime.Register ("com/miralia/sdk/networks/mbridge/MBridgeAdapter", DoNotGenerateAcw=true)]
	public sealed class MBridgeAdapter : global::Com.Miralia.Sdk.AdPlatformBridge {
		/// <summary>
		/// This holds the per-type JNI cache. The class name must match the Java class exactly,
		/// because every lookup below resolves against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/networks/mbridge/MBridgeAdapter", typeof (MBridgeAdapter));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal MBridgeAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.sdk.networks.mbridge']/class[@name='MBridgeAdapter']/constructor"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MBridgeAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, so a second Java instance is not
			// created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Creation takes two phases. StartCreateInstance builds the Java object through
				// its no-argument ()V constructor, SetHandle takes over the returned local
				// reference, and FinishCreateInstance runs once the wrapper is bound.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.mbridge']/class[@name='MBridgeAdapter']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("a", "(Z)V", "")]
		public override unsafe void SetActive (bool loggingEnabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (loggingEnabled);
			// The single boolean is passed by value in a stack slot to the Java method registered
			// as a (Z)V. The slot only needs to live for this call.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("a.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.mbridge']/class[@name='MBridgeAdapter']/method[@name='c' and count(parameter)=0]"
		[global::Android.Runtime.Register ("c", "()Lcom/miralia/sdk/Y0;", "")]
		public override unsafe global::Com.Miralia.Sdk.AdLoaderBase? GetState ()
		{
			const string __id = "c.()Lcom/miralia/sdk/Y0;";
			// The Java return type Y0 is surfaced as AdLoaderBase. GetObject takes over the local
			// reference and returns null when Java returns null.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.AdLoaderBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.mbridge']/class[@name='MBridgeAdapter']/method[@name='j' and count(parameter)=0]"
		[global::Android.Runtime.Register ("j", "()V", "")]
		public override unsafe void Reset ()
		{
			const string __id = "j.()V";
			// This is a no-argument, no-result call to the Java method j.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
