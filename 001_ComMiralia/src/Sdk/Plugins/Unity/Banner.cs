/*
 * Lets C# code create a Java banner object on Android, read and write its instance fields, and
 * call its methods through JNI. Each property gets or sets one Java field through the shared
 * _members table, using a field name plus a JNI type signature. Each method invokes one Java
 * method by name and signature. For the virtual methods isLoaded, destroy, hide, loadAd and show,
 * a static getter creates a delegate once and caches it, and its native callback finds the C# peer
 * and calls the C# member, so C# overrides run when Java calls them. The nested Insets class wraps
 * a Java object with four int fields, and GetInsets returns one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Plugins.Unity {
	[global::Android.Runtime.Register ("com/miralia/sdk/plugins/unity/Banner", DoNotGenerateAcw=true)]
	public partial class Banner : global::Java.Lang.Object {

		[Register ("c")]
		public global::Com.Miralia.Sdk.BannerSize Size {
			get {
				// TransferLocalRef gives the local reference returned by the field read to the
				// wrapper, so the caller must not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.BannerSize> (_members.InstanceFields.GetObjectValue ("c.Lcom/miralia/sdk/BannerSize;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The temporary local reference is deleted in finally, even if the field write
				// throws. Deleting it does not affect the object the Java field now refers to.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("c.Lcom/miralia/sdk/BannerSize;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("d")]
		public int Position {
			get {
				// "d.I" is the field name joined to the JNI type code I (int). A primitive value
				// needs no reference cleanup.
				return _members.InstanceFields.GetInt32Value ("d.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("d.I", this, value);
			}
		}

		[Register ("e")]
		public global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback Callback {
			get {
				// The Java field type is the BannerCallback class, which is exposed here as the
				// IBannerCallback interface. It uses the same ownership rules as Size.
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback> (_members.InstanceFields.GetObjectValue ("e.Lcom/miralia/sdk/plugins/unity/BannerCallback;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("e.Lcom/miralia/sdk/plugins/unity/BannerCallback;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("f")]
		public global::Android.Widget.FrameLayout Container {
			get {
				// Same get and set pattern as Size, with the JNI type
				// Landroid/widget/FrameLayout;.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("f.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("f.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("g")]
		public bool IsShown {
			get {
				// Z is the JNI code for boolean. IsShown and IsHidden are separate fields, and
				// setting one here never changes the other.
				return _members.InstanceFields.GetBooleanValue ("g.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("g.Z", this, value);
			}
		}

		[Register ("h")]
		public bool IsHidden {
			get {
				return _members.InstanceFields.GetBooleanValue ("h.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("h.Z", this, value);
			}
		}

		[Register ("i")]
		public global::Com.Miralia.Sdk.MiraliaBannerAdView AdView {
			get {
				// Same get and set pattern as Size, for the ad view field.
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.MiraliaBannerAdView> (_members.InstanceFields.GetObjectValue ("i.Lcom/miralia/sdk/MiraliaBannerAdView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("i.Lcom/miralia/sdk/MiraliaBannerAdView;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				// Returns the same JNI class handle that ThresholdClass reports.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Holds the field and method lookups for every member of Banner, keyed by the
		/// "name.signature" strings used throughout this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/plugins/unity/Banner", typeof (Banner));

		/// <summary>
		/// Stays null until GetIsLoadedHandler first runs, and is then reused.
		/// </summary>
		static Delegate? cb_isLoaded_IsLoaded_Z;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object logic Banner's member table instead of its own.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both overrides report Banner's own Java class and managed type, so a C# subclass
			// still resolves members against com/miralia/sdk/plugins/unity/Banner.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer decides whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected Banner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/app/Activity;Ljava/lang/String;IILcom/miralia/sdk/plugins/unity/BannerCallback;)V", "")]
		public unsafe Banner (global::Android.App.Activity? activity, string? placementId, int bannerType, int bannerPosition, global::Com.Miralia.Sdk.Plugins.Unity.IBannerCallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, the constructor stops here so a second one is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference and is released in finally once construction
			// has finished.
			IntPtr native_placementId = JNIEnv.NewString (placementId);
			try {
				// The order of these five slots must match the constructor signature: Activity,
				// String, int, int, BannerCallback. A null activity or callback is passed as a
				// zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (((object) activity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (native_placementId);
				__args [2] = new JniArgumentValue (bannerType);
				__args [3] = new JniArgumentValue (bannerPosition);
				__args [4] = new JniArgumentValue (((object) callback) == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);

				// Creation is split in two, with SetHandle in between. This binds the wrapper to
				// the new Java object before FinishCreateInstance runs the Java constructor with
				// the same arguments. Passing GetType() lets a C# subclass get its own Java
				// counterpart.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Ljava/lang/String;IILcom/miralia/sdk/plugins/unity/BannerCallback;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Ljava/lang/String;IILcom/miralia/sdk/plugins/unity/BannerCallback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_placementId);
				// Only the raw handles of activity and callback were copied into __args. KeepAlive
				// keeps both wrappers reachable until the JNI calls above have returned.
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// The Register attribute on IsLoaded names this method, so the runtime can fetch the
		/// delegate when it binds the native isLoaded to a C# subclass.
		/// </summary>
		static Delegate GetIsLoadedHandler ()
		{
			if (cb_isLoaded_IsLoaded_Z == null)
				cb_isLoaded_IsLoaded_Z = new _JniMarshal_PP_B (n_IsLoaded);
			return cb_isLoaded_IsLoaded_Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_IsLoaded (IntPtr jnienv, IntPtr native__this)
		{
			// If the managed environment cannot be entered, the method returns 0, which Java reads
			// as false.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return 0;

			try {
				// DoNotTransfer is used because the reference belongs to the Java caller, so the
				// lookup must not delete it.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Banner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A JNI boolean is returned as a byte: 1 means true and 0 means false.
				return __this.IsLoaded ? (sbyte) 1 : (sbyte) 0;
			} catch (global::System.Exception __e) {
				// The exception is handed to the runtime instead of crossing into Java. Java then
				// receives false.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return 0;
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public virtual unsafe bool IsLoaded {
			[Register ("isLoaded", "()Z", "GetIsLoadedHandler")]
			get {
				// A virtual call with no arguments, so the Java object's own override of isLoaded
				// is the one that runs.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLoaded.()Z", this, null);
			}
		}

		[Register ("a", "()Landroid/widget/FrameLayout$LayoutParams;", "")]
		public unsafe global::Android.Widget.FrameLayout.LayoutParams? GetLayoutParams ()
		{
			// A non-virtual call, so Banner's Java method "a" runs even if the object is an
			// instance of a subclass.
			const string __id = "a.()Landroid/widget/FrameLayout$LayoutParams;";

			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// A null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout.LayoutParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("a", "(I)I", "")]
		public static unsafe int ResolvePosition (int bannerPosition)
		{
			// This static overload of "a" differs from the instance one only by its signature
			// (I)I.
			const string __id = "a.(I)I";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bannerPosition);
			// The int from Java is returned without any mapping.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		[Register ("b", "()Lcom/miralia/sdk/plugins/unity/Banner$Insets;", "")]
		public unsafe global::Com.Miralia.Sdk.Plugins.Unity.Banner.Insets? GetInsets ()
		{
			// Follows the same non-virtual call pattern as GetLayoutParams, but wraps the result
			// as an Insets.
			const string __id = "b.()Lcom/miralia/sdk/plugins/unity/Banner$Insets;";

			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Banner.Insets> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("b", "(I)Lcom/miralia/sdk/BannerSize;", "")]
		public unsafe global::Com.Miralia.Sdk.BannerSize? GetSizeForType (int bannerType)
		{
			// This overload of "b" takes one int argument. Its result is wrapped with the same
			// ownership rules as the field getters.
			const string __id = "b.(I)Lcom/miralia/sdk/BannerSize;";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bannerType);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.BannerSize> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Stays null until GetDestroyHandler first runs.
		/// </summary>
		static Delegate? cb_destroy_Destroy_V;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy_Destroy_V == null)
				cb_destroy_Destroy_V = new _JniMarshal_PP_V (n_Destroy);
			return cb_destroy_Destroy_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			// Returns without calling Destroy if the managed environment cannot be entered.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;

			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Banner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Calls the virtual member, so a C# override of Destroy runs when Java calls
				// destroy.
				__this.Destroy ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// Destroy, Hide, LoadAd and Show each make a single virtual void call with no
			// arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		}

		static Delegate? cb_hide_Hide_V;
#pragma warning disable 0169
		/// <summary>
		/// Creates the hide delegate once and returns the cached copy after that.
		/// </summary>
		static Delegate GetHideHandler ()
		{
			if (cb_hide_Hide_V == null)
				cb_hide_Hide_V = new _JniMarshal_PP_V (n_Hide);
			return cb_hide_Hide_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_Hide (IntPtr jnienv, IntPtr native__this)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;

			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Banner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Dispatches to the C# Hide, including any override.
				__this.Hide ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[Register ("hide", "()V", "GetHideHandler")]
		public virtual unsafe void Hide ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hide.()V", this, null);
		}

		static Delegate? cb_loadAd_LoadAd_V;
#pragma warning disable 0169
		/// <summary>
		/// Creates the loadAd delegate once, like the other handler getters.
		/// </summary>
		static Delegate GetLoadAdHandler ()
		{
			if (cb_loadAd_LoadAd_V == null)
				cb_loadAd_LoadAd_V = new _JniMarshal_PP_V (n_LoadAd);
			return cb_loadAd_LoadAd_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;

			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Banner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Any exception thrown by LoadAd is reported to the runtime below and does not
				// reach Java.
				__this.LoadAd ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[Register ("loadAd", "()V", "GetLoadAdHandler")]
		public virtual unsafe void LoadAd ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.()V", this, null);
		}

		static Delegate? cb_show_Show_V;
#pragma warning disable 0169
		/// <summary>
		/// Creates the show delegate once and reuses it.
		/// </summary>
		static Delegate GetShowHandler ()
		{
			if (cb_show_Show_V == null)
				cb_show_Show_V = new _JniMarshal_PP_V (n_Show);
			return cb_show_Show_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;

			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Plugins.Unity.Banner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Dispatches to the C# Show, including any override.
				__this.Show ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[Register ("show", "()V", "GetShowHandler")]
		public virtual unsafe void Show ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("show.()V", this, null);
		}

		[global::Android.Runtime.Register ("com/miralia/sdk/plugins/unity/Banner$Insets", DoNotGenerateAcw=true)]
		public partial class Insets : global::Java.Lang.Object {

			/// <summary>
			/// Left, Top, Right and Bottom map to the Java int fields a, b, c and d, in that order.
			/// </summary>
			[Register ("a")]
			public int Left {
				get {
					return _members.InstanceFields.GetInt32Value ("a.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("a.I", this, value);
				}
			}

			[Register ("b")]
			public int Top {
				get {
					return _members.InstanceFields.GetInt32Value ("b.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("b.I", this, value);
				}
			}

			[Register ("c")]
			public int Right {
				get {
					return _members.InstanceFields.GetInt32Value ("c.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("c.I", this, value);
				}
			}

			[Register ("d")]
			public int Bottom {
				get {
					return _members.InstanceFields.GetInt32Value ("d.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("d.I", this, value);
				}
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Insets keeps its own table under the nested Java class name, which uses the $
			/// separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/plugins/unity/Banner$Insets", typeof (Insets));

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

			protected Insets (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe Insets () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already bound, just as the Banner
				// constructor does.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				try {
					// The constructor takes no arguments, so null is passed as the argument
					// pointer in both creation steps.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}
		}
	}
}
