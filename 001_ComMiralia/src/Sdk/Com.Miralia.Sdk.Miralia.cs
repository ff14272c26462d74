/*
 * Wraps a Java class from a native Android library so C# code can call its static methods and,
 * less often, create an instance of it. Every wrapper follows the same path: it turns each C#
 * string into a new Java local string reference and packs the arguments into a stack array in the
 * exact order of the JNI signature. It then invokes the static Java method through the shared
 * _members cache, releases the strings and keeps managed peers reachable until the call returns.
 * That static cache is the only state shared between calls, and per-call arguments live on the
 * stack. Nothing here checks arguments or enforces an order of calls, because each wrapper
 * forwards to Java at once.
 */
using System;

namespace Com.Miralia.Sdk
{

	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java wrapper class for this type, because
	/// the Java class named here already exists in the bound library. This name must match the
	/// class name given to _members, or lookups resolve against the wrong class.
	/// </summary>
	[global::Android.Runtime.Register("com/miralia/sdk/Miralia", DoNotGenerateAcw = true)]
	public class Miralia : global::Java.Lang.Object
	{
		/// <summary>
		/// Caches the JNI class and method IDs for com/miralia/sdk/Miralia. Every "name.(signature)"
		/// key below is looked up here at first use and must match the Java member exactly, or the
		/// call fails at runtime.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/Miralia", typeof (Miralia));

		/// <summary>
		/// Raw handle of the Java class held inside _members. Callers must not delete it, because
		/// the cache owns that reference and every later call reuses it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the same cache that the static wrappers use, so inherited Java.Lang.Object code
		/// resolves instance members against this Java class rather than java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class and managed type at
		/// which this binding starts. The runtime uses this pair to tell an object of exactly this
		/// type from an object of a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. transfer
		/// says whether this peer takes over the given reference or only borrows it
		/// (DoNotTransfer).
		/// </summary>
		protected Miralia (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{ }


		/// <summary>
		/// The no-argument constructor starts the base with a zero handle and DoNotTransfer, then
		/// creates the Java object itself, unless a handle was already attached during base
		/// construction.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Miralia () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this peer, and creating
			// another one would leave one of the two Java objects unattached.
			if (Handle != global::System.IntPtr.Zero) {
				return;
			}

			// Creation goes through the no-argument constructor signature ()V. The null argument
			// pointer matches that signature's empty parameter list.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// TransferLocalRef makes this peer take ownership of the returned local reference, so
			// it is not deleted separately here.
			SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// This runs after SetHandle because it receives this peer and works with the handle
			// that was just set on it.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Read-only static property backed by a Java static method that takes no arguments and
		/// returns a boolean (Z). Each read makes a fresh JNI call, so the value is not cached and
		/// can differ between two reads.
		/// </summary>
		public static unsafe bool IsVastUrlReady {
			[global::Android.Runtime.Register ("isVastUrlReady", "()Z", "")]
			get {
				// Null is the correct argument pointer because the ()Z signature has no
				// parameters.
				return global::Com.Miralia.Sdk.Miralia._members.StaticMethods.InvokeBooleanMethod ("isVastUrlReady.()Z", null);
			}
		}


		/// <summary>
		/// Forwards to the Java static method registered under the name "a". Its four arguments
		/// must stay in signature order: Context, String, callback, View. A null context, callback
		/// or view reaches Java as a null reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("a", "(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/MiraliaNativeCallback;Landroid/view/View;)V", "")]
		public unsafe static void BindNativeAdView (global::Android.Content.Context? context, string placementId, global::Com.Miralia.Sdk.MiraliaNativeCallback? callback, global::Android.Views.View? view)
		{
			// The placement id becomes a Java string local reference that this method owns. It is
			// created before the try block, so the finally block only ever deletes a reference
			// that really exists.
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				// The array length of 4 must equal the parameter count in the signature, because
				// the JNI call reads exactly that many slots.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				// Only the raw handle crosses into Java, so the managed wrapper has to stay
				// reachable until the call ends. The KeepAlive calls in the finally block provide
				// that.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				__args [2] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((view == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// The key is the method name, a dot, then the JNI signature. _members resolves and
				// caches the method ID the first time each key is used.
				_members.StaticMethods.InvokeVoidMethod ("a.(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/MiraliaNativeCallback;Landroid/view/View;)V", __args);
			} finally {
				// Deleting the local reference stops the JNI local reference table from filling
				// when this wrapper runs many times on a thread that does not return to Java in
				// between. Because it sits in finally, it also runs when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				// KeepAlive holds each wrapper reachable up to this point, so the garbage
				// collector cannot finalize it and release its Java reference while Java is still
				// using the raw handle.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// No string is created here, so the try/finally exists only to keep the listener reachable
		/// during the call. A null listener is forwarded to Java as null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("addGlobalListener", "(Lcom/miralia/sdk/MiraliaListener;)V", "")]
		public unsafe static void AddGlobalListener (global::Com.Miralia.Sdk.MiraliaListener? listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The cast to Java.Lang.Object reads the handle of the object that implements the
				// listener type. Only that handle, not the managed object, is stored in the slot.
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addGlobalListener.(Lcom/miralia/sdk/MiraliaListener;)V", __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Obsolete makes the compiler warn at each C# call site. The wrapper still forwards to the
		/// Java addListener method with the same single listener argument that AddGlobalListener
		/// takes.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("addListener", "(Lcom/miralia/sdk/MiraliaListener;)V", "")]
		public unsafe static void AddListener (global::Com.Miralia.Sdk.MiraliaListener? listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addListener.(Lcom/miralia/sdk/MiraliaListener;)V", __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Pairs a placement id with a listener, in that order, matching the String-then-listener
		/// signature. The string reference is deleted in finally, and the listener is only kept
		/// alive.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("addPlacementListener", "(Ljava/lang/String;Lcom/miralia/sdk/MiraliaListener;)V", "")]
		public unsafe static void AddPlacementListener (string placementId, global::Com.Miralia.Sdk.MiraliaListener? listener)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_placementId);
				__args [1] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addPlacementListener.(Ljava/lang/String;Lcom/miralia/sdk/MiraliaListener;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Passes the Application and the app id to the Java configure method. Nothing in this
		/// class checks that configure ran before any other wrapper is called.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("configure", "(Landroid/app/Application;Ljava/lang/String;)V", "")]
		public unsafe static void Configure (global::Android.App.Application? application, string appId)
		{
			var native_appId = global::Android.Runtime.JNIEnv.NewString (appId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Application derives from Java.Lang.Object, so its handle is read the same way as
				// any other peer's handle.
				__args [0] = new global::Java.Interop.JniArgumentValue ((application == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_appId);
				_members.StaticMethods.InvokeVoidMethod ("configure.(Landroid/app/Application;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				global::System.GC.KeepAlive (application);
			}
		}

		/// <summary>
		/// Returns the Java string copied into a C# string, or null when Java returns null, which
		/// is why the return type is string?.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("getVastUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string? GetVastUrl (string placementId)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_placementId);
				// The returned object arrives as a local reference that this method now owns
				// alongside the argument string.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getVastUrl.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// TransferLocalRef makes GetString delete the result's local reference after
				// copying its characters. A successful call creates two local references, the
				// argument and the result, and both are gone by the time the method returns.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
			}
		}

		/// <summary>
		/// The boolean result is a primitive, so unlike GetVastUrl there is no returned reference
		/// to release. Only the argument string is deleted.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("isLoaded", "(Ljava/lang/String;)Z", "")]
		public unsafe static bool IsLoaded (string placementId)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_placementId);
				// Returning from inside the try block still runs finally, so the argument
				// reference is deleted after the boolean has been read.
				return _members.StaticMethods.InvokeBooleanMethod ("isLoaded.(Ljava/lang/String;)Z", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
			}
		}



		/// <summary>
		/// Takes no arguments and creates no references, so it needs no try/finally. Null stands
		/// for the empty argument list of ()V.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("onDestroy", "()V", "")]
		public unsafe static void OnDestroy ()
		{
			_members.StaticMethods.InvokeVoidMethod ("onDestroy.()V", null);
		}

		/// <summary>
		/// The first slot must hold an Activity to match Landroid/app/Activity; in the signature.
		/// The C# parameter type enforces this at compile time, but null is still allowed.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("prepareAppOpenAd", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
		public unsafe static void PrepareAppOpenAd (global::Android.App.Activity? activity, string placementId)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((activity == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				_members.StaticMethods.InvokeVoidMethod ("prepareAppOpenAd.(Landroid/app/Activity;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// Same shape as PrepareRewardedAd: a Context, then the placement id. Only the Java method
		/// name in the key differs, so the two keys must not be swapped.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("prepareInterstitialAd", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe static void PrepareInterstitialAd (global::Android.Content.Context? context, string placementId)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				_members.StaticMethods.InvokeVoidMethod ("prepareInterstitialAd.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// The Context is passed as a handle and kept alive, and the placement id string is deleted
		/// in finally, as in the other prepare wrappers.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("prepareRewardedAd", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe static void PrepareRewardedAd (global::Android.Content.Context? context, string placementId)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				_members.StaticMethods.InvokeVoidMethod ("prepareRewardedAd.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Passes the listener handle to removeGlobalListener. The Java side decides, from the
		/// object it receives, whether that listener matches one added earlier.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("removeGlobalListener", "(Lcom/miralia/sdk/MiraliaListener;)V", "")]
		public unsafe static void RemoveGlobalListener (global::Com.Miralia.Sdk.MiraliaListener? listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("removeGlobalListener.(Lcom/miralia/sdk/MiraliaListener;)V", __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Obsolete counterpart of RemoveGlobalListener that calls the Java removeListener method.
		/// C# callers get a compiler warning at each use.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("removeListener", "(Lcom/miralia/sdk/MiraliaListener;)V", "")]
		public unsafe static void RemoveListener (global::Com.Miralia.Sdk.MiraliaListener? listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("removeListener.(Lcom/miralia/sdk/MiraliaListener;)V", __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Takes only the placement id, so no listener handle crosses into Java. Unlike
		/// AddPlacementListener, there is no managed object here to keep alive.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("removePlacementListener", "(Ljava/lang/String;)V", "")]
		public unsafe static void RemovePlacementListener (string placementId)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_placementId);
				_members.StaticMethods.InvokeVoidMethod ("removePlacementListener.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
			}
		}

		/// <summary>
		/// Four-argument overload. The overload that adds retryOnError has a different signature
		/// ending in Z, and each overload reaches its own Java method through its signature in the
		/// key.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("requestBannerAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/BannerSize;Lcom/miralia/sdk/MiraliaBannerCallback;)V", "")]
		public unsafe static void RequestBannerAd (global::Android.Content.Context? context, string placementId, global::Com.Miralia.Sdk.BannerSize? bannerSize, global::Com.Miralia.Sdk.MiraliaBannerCallback? callback)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				// A null bannerSize becomes a Java null reference. No default size is filled in
				// here.
				__args [2] = new global::Java.Interop.JniArgumentValue ((bannerSize == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) bannerSize).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("requestBannerAd.(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/BannerSize;Lcom/miralia/sdk/MiraliaBannerCallback;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (bannerSize);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// retryOnError is a primitive copied into the fifth slot, so it needs no release. The
		/// array length of 5 matches the five parameters of the signature that ends in Z)V.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("requestBannerAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/BannerSize;Lcom/miralia/sdk/MiraliaBannerCallback;Z)V", "")]
		public unsafe static void RequestBannerAd (global::Android.Content.Context? context, string placementId, global::Com.Miralia.Sdk.BannerSize? bannerSize, global::Com.Miralia.Sdk.MiraliaBannerCallback? callback, bool retryOnError)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				__args [2] = new global::Java.Interop.JniArgumentValue ((bannerSize == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) bannerSize).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (retryOnError);
				_members.StaticMethods.InvokeVoidMethod ("requestBannerAd.(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/BannerSize;Lcom/miralia/sdk/MiraliaBannerCallback;Z)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (bannerSize);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// The three RequestNativeAd overloads differ only in trailing primitives: none, I, or IZ.
		/// C# overload resolution picks the overload, and its key string selects the matching Java
		/// method.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("requestNativeAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/MiraliaNativeCallback;)V", "")]
		public unsafe static void RequestNativeAd (global::Android.Content.Context? context, string placementId, global::Com.Miralia.Sdk.MiraliaNativeCallback? callback)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				__args [2] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("requestNativeAd.(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/MiraliaNativeCallback;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("requestNativeAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/MiraliaNativeCallback;I)V", "")]
		public unsafe static void RequestNativeAd (global::Android.Content.Context? context, string placementId, global::Com.Miralia.Sdk.MiraliaNativeCallback? callback, int count)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				__args [2] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// count is passed as a Java int with no range check here, so a zero or negative
				// value reaches Java unchanged.
				__args [3] = new global::Java.Interop.JniArgumentValue (count);
				_members.StaticMethods.InvokeVoidMethod ("requestNativeAd.(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/MiraliaNativeCallback;I)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("requestNativeAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/MiraliaNativeCallback;IZ)V", "")]
		public unsafe static void RequestNativeAd (global::Android.Content.Context? context, string placementId, global::Com.Miralia.Sdk.MiraliaNativeCallback? callback, int count, bool retryOnError)
		{
			// Apart from the extra boolean in slot 4 and the longer signature, this follows the
			// count overload step for step. That includes deleting the placement id and keeping
			// the context and callback alive.
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				__args [2] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (count);
				__args [4] = new global::Java.Interop.JniArgumentValue (retryOnError);
				_members.StaticMethods.InvokeVoidMethod ("requestNativeAd.(Landroid/content/Context;Ljava/lang/String;Lcom/miralia/sdk/MiraliaNativeCallback;IZ)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// A lone primitive argument creates no reference and holds no managed object, which is why
		/// this wrapper has no try/finally.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("setLoggingEnabled", "(Z)V", "")]
		public unsafe static void SetLoggingEnabled (bool loggingEnabled)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (loggingEnabled);
			_members.StaticMethods.InvokeVoidMethod ("setLoggingEnabled.(Z)V", __args);
		}


		/// <summary>
		/// Passes the Activity handle to setUpGDPRDialog. The try/finally exists only to keep the
		/// Activity wrapper reachable during the call.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("setUpGDPRDialog", "(Landroid/app/Activity;)V", "")]
		public unsafe static void SetUpGDPRDialog (global::Android.App.Activity? activity)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((activity == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setUpGDPRDialog.(Landroid/app/Activity;)V", __args);
			} finally {
				global::System.GC.KeepAlive (activity);
			}
		}

		/// <summary>
		/// The user id is converted like every placement id: a local string reference is created
		/// before the try block and deleted in finally.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("setUserId", "(Ljava/lang/String;)V", "")]
		public unsafe static void SetUserId (string userId)
		{
			var native_userId = global::Android.Runtime.JNIEnv.NewString (userId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_userId);
				_members.StaticMethods.InvokeVoidMethod ("setUserId.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		/// <summary>
		/// Passes only the placement id, so the Java method receives no Activity or Context from
		/// this wrapper.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("showAd", "(Ljava/lang/String;)V", "")]
		public unsafe static void ShowAd (string placementId)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_placementId);
				_members.StaticMethods.InvokeVoidMethod ("showAd.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
			}
		}

		/// <summary>
		/// Takes the Activity first and the placement id second, the same argument order as
		/// PrepareAppOpenAd, so both can be called with the same values.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016", Justification = "Not part of PublicAPI.txt.")]
		[global::Android.Runtime.Register ("showAppOpenAd", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
		public unsafe static void ShowAppOpenAd (global::Android.App.Activity? activity, string placementId)
		{
			var native_placementId = global::Android.Runtime.JNIEnv.NewString (placementId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((activity == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_placementId);
				_members.StaticMethods.InvokeVoidMethod ("showAppOpenAd.(Landroid/app/Activity;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (activity);
			}
		}
	}
}
