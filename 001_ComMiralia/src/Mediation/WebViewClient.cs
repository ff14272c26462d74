/*
 * Wraps a Java WebViewClient subclass so .NET code can create it and read a string property it
 * exposes, and lets a .NET subclass override that property for Java callers. Calls from .NET go
 * out through the getter's JNI invocation. Calls from Java into an override come in through
 * n_GetReplaceXMLRequestJS, which the runtime finds through the connector name in the getter's
 * Register attribute. Every JNI lookup goes through the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Mediation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.mediation']/class[@name='WebViewClient']"
	[global::Android.Runtime.Register ("com/miralia/mediation/WebViewClient", DoNotGenerateAcw=true)]
	#pragma warning disable 1591
	public class WebViewClient : global::Android.Webkit.WebViewClient {
		/// <summary>
		/// JNI class handle resolved from _members, for code that needs the raw Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android-bindings-documentation/blob/main/AndroidInvalidJniMemberGeneration.md")]
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never), System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android-bindings-documentation/blob/main/AndroidInvalidJniMemberGeneration.md")]
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never), System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType let the runtime tell a managed subclass from this
			// exact type, so calls from .NET reach the Java implementation rather than looping
			// back into an override.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android-bindings-documentation/blob/main/AndroidInvalidJniMemberGeneration.md")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is required in order for the .NET runtime to create an instance of this type,
		//   wrapping a pre-existing instance, as if through JNIEnv::AllocObject(). In other words, the
		//   IntPtr argument _is_ my JNI object reference, so treat it as such....
		protected WebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.mediation']/class[@name='WebViewClient']/constructor[@name='WebViewClient' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WebViewClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A derived type's construction path may already have attached a Java object;
			// returning here keeps a second one from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The runtime type is passed so a managed subclass gets its own Java wrapper class
			// instead of this base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Takes a global reference from the local one and releases the local one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached so the marshal delegate is built once and stays referenced while native code
		/// holds a pointer to it.
		/// </summary>
		static Delegate? cb_getReplaceXMLRequestJS_GetReplaceXMLRequestJS_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute; the runtime calls it when it
		/// registers native methods for a subclass that overrides the property.
		/// </summary>
		static Delegate GetGetReplaceXMLRequestJSHandler ()
		{
			if (cb_getReplaceXMLRequestJS_GetReplaceXMLRequestJS_Ljava_lang_String_ is null)
				cb_getReplaceXMLRequestJS_GetReplaceXMLRequestJS_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetReplaceXMLRequestJS);
			return cb_getReplaceXMLRequestJS_GetReplaceXMLRequestJS_Ljava_lang_String_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetReplaceXMLRequestJS (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Interop.JniTransition __envSetup = default;
			global::Java.Interop.JniRuntime? __runtime = default;

			// If the JNI-to-managed transition cannot start, the method returns a null pointer
			// without touching managed state.
			var runtimeTransitionStarted = global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envSetup, out __runtime);
			// Return a sensible default when marshal method transition fails
			if (!runtimeTransitionStarted) {
				return default;
			}
			try {
				// Finds the managed peer without taking ownership of the caller's reference, reads
				// the property (possibly overridden), and returns a new Java string reference.
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Miralia.Mediation.WebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ReplaceXMLRequestJS);
			} catch (global::System.Exception __e) {
				// Exceptions are passed to the runtime instead of unwinding into Java frames, and
				// Java then receives null.
				__runtime!.OnUserUnhandledException (ref __envSetup, __e);
				return default;
			} finally {
				// Always closes the transition opened above, whether the call returned or threw.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envSetup);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.mediation']/class[@name='WebViewClient']/method[@name='getReplaceXMLRequestJS' and count(parameter)=0]"
		public virtual unsafe string? ReplaceXMLRequestJS {
			[Register ("getReplaceXMLRequestJS", "()Ljava/lang/String;", "GetGetReplaceXMLRequestJSHandler")]
			get {
				const string __id = "getReplaceXMLRequestJS.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string into a .NET string and frees the returned local
					// reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Binds the JNI class name to this managed type for all constructors, properties and
		/// callbacks above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/mediation/WebViewClient", typeof (WebViewClient));
	}
}
