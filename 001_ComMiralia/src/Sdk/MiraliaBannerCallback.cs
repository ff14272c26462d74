/*
 * Binds the abstract Java class com/miralia/sdk/MiraliaBannerCallback so managed code can subclass
 * it and receive onAdLoaded, or call that method on an instance that exists only in Java. A
 * managed subclass overrides OnAdLoaded, and Java reaches the override through the handler getter
 * and the n_OnAdLoaded entry point. The base OnAdLoaded forwards to the Java implementation.
 * MiraliaBannerCallbackInvoker gives the runtime a concrete type for wrapping Java instances that
 * have no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerCallback']"
	[global::Android.Runtime.Register ("com/miralia/sdk/MiraliaBannerCallback", DoNotGenerateAcw=true)]
	public abstract class MiraliaBannerCallback : global::Com.Miralia.Sdk.MiraliaCallback {
		/// <summary>
		/// Hides MiraliaCallback's class_ref with this class's own jclass handle.
		/// </summary>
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
	/// Every member here resolves through this table, whose JNI name must match the Java class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/MiraliaBannerCallback", typeof (MiraliaBannerCallback));

		protected MiraliaBannerCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerCallback']/constructor[@name='MiraliaBannerCallback' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MiraliaBannerCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means Java already created and bound this peer, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

				// With no constructor arguments, null replaces the argument array and nothing
				// needs KeepAlive, so there is no try/finally.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerCallback']/method[@name='onAdLoaded' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onAdLoaded", "(Landroid/view/View;)V", "GetOnAdLoaded_Landroid_view_View_Handler")]
		public virtual unsafe void OnAdLoaded (global::Android.Views.View? adView)
		{
			const string __id = "onAdLoaded.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (adView == null ? IntPtr.Zero : ((global::Java.Lang.Object) adView).Handle);
				// Dispatches virtually on the exact type; on a managed subclass it calls this Java
				// implementation nonvirtually, so a base call from an override does not recurse.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (adView);
			}
		}

		static Delegate? cb_onAdLoaded_OnAdLoaded_Landroid_view_View__V;
#pragma warning restore 0169
		/// <summary>
		/// The runtime looks this getter up by the name in the Register attribute and caches the
		/// delegate in the field above.
		/// </summary>
		static Delegate GetOnAdLoaded_Landroid_view_View_Handler ()
		{
			if (cb_onAdLoaded_OnAdLoaded_Landroid_view_View__V == null)
				cb_onAdLoaded_OnAdLoaded_Landroid_view_View__V = new _JniMarshal_PPL_V (n_OnAdLoaded_Landroid_view_View_);
			return cb_onAdLoaded_OnAdLoaded_Landroid_view_View__V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_OnAdLoaded_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adView)
		{
			JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime);
			try {
				var __this = global::Java.Lang.Object.GetObject<MiraliaBannerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// adView is borrowed from the Java caller and may be null; exceptions are reported
				// to the runtime instead of crossing into Java.
				var adView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_adView, JniHandleOwnership.DoNotTransfer);
				__this.OnAdLoaded (adView);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

	}

	/// <summary>
	/// Registered under the same Java class as the abstract type. The runtime builds this concrete
	/// wrapper when Java hands back a MiraliaBannerCallback that has no other managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/MiraliaBannerCallback", DoNotGenerateAcw=true)]
	internal class MiraliaBannerCallbackInvoker : global::Com.Miralia.Sdk.MiraliaBannerCallback {
		/// <summary>
		/// Its own table with typeof(MiraliaBannerCallbackInvoker) makes the invoker the managed
		/// peer type, so calls through it dispatch virtually to whatever the Java object
		/// implements.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/MiraliaBannerCallback", typeof (MiraliaBannerCallbackInvoker));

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

		/// <summary>
		/// The only constructor wraps an existing Java reference, so an invoker never creates a new
		/// Java instance.
		/// </summary>
		public MiraliaBannerCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

	}

}
