/*
 * Wraps the Java class ir/calvavex/poolakey/Payment so managed code can build it from an Android
 * Context and a PaymentConfiguration, then call its operations. Each method works the same way: it
 * marshals its arguments into a stack-allocated JNI argument array, calls the Java method
 * nonvirtually through the shared peer-members table, and in a finally block deletes any local
 * references it made and keeps its managed arguments alive. Only Connect returns a value. Every
 * other method returns void, so any result has to come back through the Kotlin Function1 callback
 * passed in. No managed state is held besides the Java object behind this wrapper.
 */
using System;
using System.Collections.Generic;

namespace IR.Calvavex.Poolakey {
	// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']"
	[global::Android.Runtime.Register ("ir/calvavex/poolakey/Payment", DoNotGenerateAcw=true)]
	public sealed class Payment : global::Java.Lang.Object {

		/// <summary>
		/// Shared by all Payment wrappers. It finds the Java class by name and caches each method
		/// ID the first time a "name.signature" key is used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ir/calvavex/poolakey/Payment", typeof (Payment));

		internal static new global::System.IntPtr class_ref {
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
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor when a Java Payment object crosses into managed code
		/// and needs a wrapper, for example from Object.GetObject.
		/// </summary>
		internal Payment (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/constructor[@name='Payment' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='ir.calvavex.poolakey.config.PaymentConfiguration']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lir/calvavex/poolakey/config/PaymentConfiguration;)V", "")]
		public unsafe Payment (global::Android.Content.Context? context, global::IR.Calvavex.Poolakey.Config.PaymentConfiguration? config) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means Java already created this object and activated the managed
			// peer. Returning here stops a second Java Payment from being constructed.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The stack-allocated array lives only for this constructor call. A null context
				// or config becomes IntPtr.Zero, which Java receives as null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				// The signature string picks the Java constructor that takes a Context and then a
				// PaymentConfiguration. The argument order in the array must follow it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lir/calvavex/poolakey/config/PaymentConfiguration;)V", ((object) this).GetType (), __args);
				// SetHandle must come before FinishCreateInstance, because the second call needs
				// this wrapper's handle to finish constructing the Java object.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lir/calvavex/poolakey/config/PaymentConfiguration;)V", this, __args);
			} finally {
				// Keeps both managed wrappers reachable until the JNI calls end. Otherwise a
				// collection could release the Java references whose raw handles were copied into
				// the argument array.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='checkTrialSubscription' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.CheckTrialSubscriptionCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("checkTrialSubscription", "(Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void CheckTrialSubscription (global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Passes the callback's own Java handle, so the callback must be a Java-backed
				// object. If it is null, Java receives null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Nonvirtual dispatch is enough because Payment is sealed. The "name.signature"
				// key lets the peer-members table find and cache the Java method ID.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("checkTrialSubscription.(Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='connect' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.ConnectionCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("connect", "(Lkotlin/jvm/functions/Function1;)Lir/calvavex/poolakey/Connection;", "")]
		public unsafe global::IR.Calvavex.Poolakey.IConnection? Connect (global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Same pattern as the void methods, except that the Java method returns an object.
				// The returned local reference is passed on to GetObject below.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("connect.(Lkotlin/jvm/functions/Function1;)Lir/calvavex/poolakey/Connection;", this, __args);
				// GetObject takes ownership of the returned local reference and exposes it as
				// IConnection. A null result from Java comes back as null.
				return global::Java.Lang.Object.GetObject<global::IR.Calvavex.Poolakey.IConnection> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='consumeProduct' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.ConsumeProductCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("consumeProduct", "(Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void ConsumeProduct (string? purchaseToken, global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			// NewString creates a Java string as a JNI local reference, and a null purchaseToken
			// becomes IntPtr.Zero. The finally block deletes the reference, so repeated calls do
			// not accumulate local references.
			var native_purchaseToken = global::Android.Runtime.JNIEnv.NewString (purchaseToken);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_purchaseToken);
				__args [1] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("consumeProduct.(Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				// Deletes the string reference even when the Java call throws. The callback is
				// then kept alive for the same reason as in the other methods.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_purchaseToken);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='getInAppSkuDetails' and count(parameter)=2 and parameter[1][@type='java.util.List<java.lang.String>'] and parameter[2][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.InAppSkuDetailsCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("getInAppSkuDetails", "(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void GetInAppSkuDetails (global::System.Collections.Generic.IList<string>? skuIds, global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			// ToLocalJniHandle turns the managed list into a java.util.List local reference, which
			// is deleted in finally. A null skuIds gives IntPtr.Zero.
			var native_skuIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (skuIds);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_skuIds);
				__args [1] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getInAppSkuDetails.(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_skuIds);
				// Keeps skuIds reachable until the Java call has returned, together with the
				// callback, while Java may still be reading the list handle.
				global::System.GC.KeepAlive (skuIds);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='getPurchasedProducts' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.PurchaseInfoCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("getPurchasedProducts", "(Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void GetPurchasedProducts (global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Identical in shape to CheckTrialSubscription. Only the Java method name in the
				// key differs from GetSubscribedProducts below.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getPurchasedProducts.(Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='getSubscribedProducts' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.PurchaseInfoCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("getSubscribedProducts", "(Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void GetSubscribedProducts (global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Calls getSubscribedProducts with the same single-callback signature as
				// GetPurchasedProducts, so a typo in the name here would silently pick the other
				// list.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getSubscribedProducts.(Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='getSubscriptionSkuDetails' and count(parameter)=2 and parameter[1][@type='java.util.List<java.lang.String>'] and parameter[2][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.SubscriptionSkuDetailsCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("getSubscriptionSkuDetails", "(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void GetSubscriptionSkuDetails (global::System.Collections.Generic.IList<string>? skuIds, global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			// Mirrors GetInAppSkuDetails step for step and calls getSubscriptionSkuDetails
			// instead. The list reference is again deleted in finally.
			var native_skuIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (skuIds);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_skuIds);
				__args [1] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getSubscriptionSkuDetails.(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_skuIds);
				global::System.GC.KeepAlive (skuIds);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='purchaseProduct' and count(parameter)=3 and parameter[1][@type='androidx.activity.result.ActivityResultRegistry'] and parameter[2][@type='ir.calvavex.poolakey.request.PurchaseRequest'] and parameter[3][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.PurchaseCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("purchaseProduct", "(Landroidx/activity/result/ActivityResultRegistry;Lir/calvavex/poolakey/request/PurchaseRequest;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void PurchaseProduct (global::AndroidX.Activity.Result.ActivityResultRegistry? registry, global::IR.Calvavex.Poolakey.Request.PurchaseRequest? request, global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			try {
				// The arguments are stored in the order the Java signature declares them:
				// registry, request, callback. Swapping any two would give Java a handle of the
				// wrong type.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((registry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) registry).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// purchaseProduct and subscribeProduct share one signature, so the method name in
				// this key is the only thing that tells the two operations apart.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("purchaseProduct.(Landroidx/activity/result/ActivityResultRegistry;Lir/calvavex/poolakey/request/PurchaseRequest;Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				// Keeps the registry, request and callback wrappers alive until Java has returned,
				// because only their raw handles were put in the argument array.
				global::System.GC.KeepAlive (registry);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey']/class[@name='Payment']/method[@name='subscribeProduct' and count(parameter)=3 and parameter[1][@type='androidx.activity.result.ActivityResultRegistry'] and parameter[2][@type='ir.calvavex.poolakey.request.PurchaseRequest'] and parameter[3][@type='kotlin.jvm.functions.Function1<ir.calvavex.poolakey.callback.PurchaseCallback, kotlin.Unit>']]"
		[global::Android.Runtime.Register ("subscribeProduct", "(Landroidx/activity/result/ActivityResultRegistry;Lir/calvavex/poolakey/request/PurchaseRequest;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SubscribeProduct (global::AndroidX.Activity.Result.ActivityResultRegistry? registry, global::IR.Calvavex.Poolakey.Request.PurchaseRequest? request, global::Kotlin.Jvm.Functions.IFunction1? callback)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((registry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) registry).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Same call as PurchaseProduct with the name subscribeProduct. Any change to the
				// argument layout must be made in both methods.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("subscribeProduct.(Landroidx/activity/result/ActivityResultRegistry;Lir/calvavex/poolakey/request/PurchaseRequest;Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (registry);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
