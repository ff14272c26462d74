/*
 * Wraps the Java class ir/calvavex/poolakey/request/PurchaseRequest, which holds three strings
 * (productId, payload and dynamicPriceToken) and is the request type that Payment.PurchaseProduct
 * and Payment.SubscribeProduct take. Strings go into Java as JNI local references that each method
 * deletes in a finally block. They come back through JNIEnv.GetString, which converts the Java
 * string and releases its reference. The getters, Component1 to Component3 and Copy each make one
 * nonvirtual call on the Java object. Nothing is cached on the managed side, so every read crosses
 * JNI again.
 */
using System;
using System.Text;

namespace IR.Calvavex.Poolakey.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='ir.calvavex.poolakey.request']/class[@name='PurchaseRequest']"
	[global::Android.Runtime.Register ("ir/calvavex/poolakey/request/PurchaseRequest", DoNotGenerateAcw=true)]
	public sealed class PurchaseRequest : global::Java.Lang.Object {

		/// <summary>
		/// Shared by all PurchaseRequest wrappers. It resolves each getter, component method, copy
		/// and the constructor once by its "name.signature" key.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ir/calvavex/poolakey/request/PurchaseRequest", typeof (PurchaseRequest));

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
		/// The runtime uses this constructor to wrap Java PurchaseRequest objects it receives,
		/// including the one Copy returns through GetObject.
		/// </summary>
		internal PurchaseRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.calvavex.poolakey.request']/class[@name='PurchaseRequest']/constructor[@name='PurchaseRequest' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PurchaseRequest (string? productId, string? payload, string? dynamicPriceToken) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If Java created the object and activated this peer, a handle already exists.
			// Returning here avoids building a second Java request, and no strings are converted
			// in that case.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each argument becomes a Java string local reference, and a null argument becomes
			// IntPtr.Zero, which Java sees as null. All three are deleted in the finally block
			// below.
			var native_productId = global::Android.Runtime.JNIEnv.NewString (productId);
			var native_payload = global::Android.Runtime.JNIEnv.NewString (payload);
			var native_dynamicPriceToken = global::Android.Runtime.JNIEnv.NewString (dynamicPriceToken);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_productId);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_payload);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_dynamicPriceToken);
				// The constructor signature takes three strings. The array order productId,
				// payload, dynamicPriceToken must match the Java parameter order, because all
				// three have the same type and a swap would not be caught.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the three string references whether or not construction succeeded. The
				// Java object keeps its own references to the strings it stores.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_productId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_payload);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dynamicPriceToken);
			}
		}

		/// <summary>
		/// Every read calls getDynamicPriceToken on the Java object. No value is cached here, so a
		/// read costs one JNI round trip.
		/// </summary>
		public unsafe string? DynamicPriceToken {
			[global::Android.Runtime.Register ("getDynamicPriceToken", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDynamicPriceToken.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString turns the returned Java string into a managed string and, with
				// TransferLocalRef, frees the local reference. A null Java result gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads getPayload with the same pattern as DynamicPriceToken, returning null when Java
		/// returns null.
		/// </summary>
		public unsafe string? Payload {
			[global::Android.Runtime.Register ("getPayload", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPayload.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads getProductId with the same call-and-convert pattern as the other two getters.
		/// </summary>
		public unsafe string? ProductId {
			[global::Android.Runtime.Register ("getProductId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getProductId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.request']/class[@name='PurchaseRequest']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Calls the Java component1 method and converts its string result the same way the
			// getters do.
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.request']/class[@name='PurchaseRequest']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			// Calls the Java component2 method. Its result is converted and its reference released
			// like the other string reads.
			const string __id = "component2.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.request']/class[@name='PurchaseRequest']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			// Calls the Java component3 method with the same call-and-convert steps as Component1
			// and Component2.
			const string __id = "component3.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='ir.calvavex.poolakey.request']/class[@name='PurchaseRequest']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lir/calvavex/poolakey/request/PurchaseRequest;", "")]
		public unsafe global::IR.Calvavex.Poolakey.Request.PurchaseRequest? Copy (string? productId, string? payload, string? dynamicPriceToken)
		{
			// The three strings are marshalled exactly as in the constructor, and the local
			// references are deleted in the finally block.
			var native_productId = global::Android.Runtime.JNIEnv.NewString (productId);
			var native_payload = global::Android.Runtime.JNIEnv.NewString (payload);
			var native_dynamicPriceToken = global::Android.Runtime.JNIEnv.NewString (dynamicPriceToken);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_productId);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_payload);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_dynamicPriceToken);
				// The Java copy method returns a PurchaseRequest built from the three given
				// strings. A null argument reaches Java as null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lir/calvavex/poolakey/request/PurchaseRequest;", this, __args);
				// GetObject wraps the returned reference as a PurchaseRequest through the internal
				// constructor and takes ownership of the local reference. A null result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::IR.Calvavex.Poolakey.Request.PurchaseRequest> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_productId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_payload);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dynamicPriceToken);
			}
		}
	}
}
