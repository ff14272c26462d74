/*
 * Binds an abstract Java ad class to managed code in both directions. Each Java method with a
 * managed override point gets three pieces: a static cached delegate, a handler getter named in
 * its Register attribute, and an n_ static callback that Java invokes. The callback opens a
 * marshal scope, finds the managed object behind the Java this, calls the managed member, converts
 * the result to a JNI reference, and hands any exception to the runtime so it does not cross into
 * Java. ExtraAds is virtual and also calls Java from managed code. MiraliaNativeAdInvoker wraps
 * Java instances of this class for which no managed subclass exists, forwarding every abstract
 * member to Java.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk.Networks.Miralia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']"
	[global::Android.Runtime.Register ("com/miralia/sdk/networks/miralia/MiraliaNativeAd", DoNotGenerateAcw=true)]
	public abstract class MiraliaNativeAd : global::Com.Miralia.Sdk.NativeAd {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getAdvertiser' and count(parameter)=0]"
		public abstract string Advertiser {
			// The third Register argument names the handler that the runtime calls to get the
			// native callback when a managed subclass overrides this getter.
			[Register ("getAdvertiser", "()Ljava/lang/String;", "GetGetAdvertiserHandler")] get;
		}
		/// <summary>
		/// Holds the delegate for n_GetAdvertiser so it stays reachable. The native entry point
		/// built from it must stay valid as long as Java may call it.
		/// </summary>
		static Delegate cb_getAdvertiser_GetAdvertiser_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetAdvertiserHandler ()
		{
			// The delegate is created on first request and reused for every later request.
			if (cb_getAdvertiser_GetAdvertiser_Ljava_lang_String_ == null)
				cb_getAdvertiser_GetAdvertiser_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetAdvertiser);
			return cb_getAdvertiser_GetAdvertiser_Ljava_lang_String_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetAdvertiser (IntPtr jnienv, IntPtr native__this)
		{
			// When BeginMarshalMethod reports that the call cannot be handled, Java gets a zero
			// reference instead of a string.
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				// DoNotTransfer is used because the reference to the Java this belongs to the Java
				// caller and must not be released here.
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString makes a local reference that becomes the Java method's return value.
				return JNIEnv.NewString (__this.Advertiser);
			} catch (global::System.Exception __e) {
				// The exception is recorded with the runtime for the Java side instead of
				// unwinding through native frames. Zero is returned because no string was
				// produced.
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				// EndMarshalMethod runs on every path, including the early exception return, so
				// the scope opened above is always closed.
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getCallToAction' and count(parameter)=0]"
		public abstract string CallToAction {
			// Registered the same way as Advertiser, with GetGetCallToActionHandler as its
			// handler.
			[Register ("getCallToAction", "()Ljava/lang/String;", "GetGetCallToActionHandler")] get;
		}
		static Delegate cb_getCallToAction_GetCallToAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCallToActionHandler ()
		{
			if (cb_getCallToAction_GetCallToAction_Ljava_lang_String_ == null)
				cb_getCallToAction_GetCallToAction_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetCallToAction);
			return cb_getCallToAction_GetCallToAction_Ljava_lang_String_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetCallToAction (IntPtr jnienv, IntPtr native__this)
		{
			// The same callback shape as n_GetAdvertiser, returning the call-to-action text as a
			// new Java string.
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null CallToAction is passed straight to NewString.
				return JNIEnv.NewString (__this.CallToAction);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getDescription' and count(parameter)=0]"
		public abstract string Description {
			// Registered with GetGetDescriptionHandler for managed overrides.
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")] get;
		}
		static Delegate cb_getDescription_GetDescription_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription_GetDescription_Ljava_lang_String_ == null)
				cb_getDescription_GetDescription_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetDescription);
			return cb_getDescription_GetDescription_Ljava_lang_String_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed Description is converted into a Java string local reference for the
				// caller.
				return JNIEnv.NewString (__this.Description);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// The delegate cache for the getExtraAds callback. Because ExtraAds is virtual rather than
		/// abstract, this path is used only when a managed subclass overrides the getter.
		/// </summary>
		static Delegate cb_getExtraAds_GetExtraAds_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetGetExtraAdsHandler ()
		{
			if (cb_getExtraAds_GetExtraAds_Ljava_util_List_ == null)
				cb_getExtraAds_GetExtraAds_Ljava_util_List_ = new _JniMarshal_PP_L (n_GetExtraAds);
			return cb_getExtraAds_GetExtraAds_Ljava_util_List_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetExtraAds (IntPtr jnienv, IntPtr native__this)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed list is converted into a Java List local reference with
				// MiraliaNativeAd elements, which Java receives as the return value.
				return global::Android.Runtime.JavaList<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd>.ToLocalJniHandle (__this.ExtraAds);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getExtraAds' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> ExtraAds {
			// This getter calls Java, unlike the abstract getters above, and Java calls made
			// through the registered handler come back into n_GetExtraAds.
			[Register ("getExtraAds", "()Ljava/util/List;", "GetGetExtraAdsHandler")]
			get {
				const string __id = "getExtraAds.()Ljava/util/List;";
				try {
					// The call is dispatched as virtual against the Java object.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The List local reference is wrapped in a generic JavaList that takes
					// ownership of it.
					return global::Android.Runtime.JavaList<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setExtraAds", "(Ljava/util/List;)V", "GetSetExtraAds_Ljava_util_List_Handler")]
			set {
				const string __id = "setExtraAds.(Ljava/util/List;)V";
				// The Java list built from value only needs to live until the Java setter returns.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The local list reference is released after the call, whether the call
					// succeeded or threw.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java call has finished with the list built
					// from it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The delegate cache for setExtraAds, whose JNI shape takes one object argument and
		/// returns void.
		/// </summary>
		static Delegate cb_setExtraAds_SetExtraAds_Ljava_util_List__V;
#pragma warning disable 0169
		static Delegate GetSetExtraAds_Ljava_util_List_Handler ()
		{
			if (cb_setExtraAds_SetExtraAds_Ljava_util_List__V == null)
				cb_setExtraAds_SetExtraAds_Ljava_util_List__V = new _JniMarshal_PPL_V (n_SetExtraAds_Ljava_util_List_);
			return cb_setExtraAds_SetExtraAds_Ljava_util_List__V;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetExtraAds_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extraAds)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return;
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The incoming List belongs to the Java caller, so it is wrapped without taking
				// ownership of the reference.
				global::System.Collections.Generic.IList<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> extraAds = global::Android.Runtime.JavaList<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd>.FromJniHandle (native_extraAds, JniHandleOwnership.DoNotTransfer);
				// Assignment goes through the ExtraAds setter, so a managed override of the setter
				// receives the list.
				__this.ExtraAds = extraAds;
			} catch (global::System.Exception __e) {
				// The setter returns void, so the callback only reports the exception and returns
				// nothing.
				runtime.OnUserUnhandledException (ref __trans, __e);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getHeadline' and count(parameter)=0]"
		public abstract string Headline {
			// Registered with GetGetHeadlineHandler for managed overrides.
			[Register ("getHeadline", "()Ljava/lang/String;", "GetGetHeadlineHandler")] get;
		}
		static Delegate cb_getHeadline_GetHeadline_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetHeadlineHandler ()
		{
			if (cb_getHeadline_GetHeadline_Ljava_lang_String_ == null)
				cb_getHeadline_GetHeadline_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetHeadline);
			return cb_getHeadline_GetHeadline_Ljava_lang_String_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetHeadline (IntPtr jnienv, IntPtr native__this)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed Headline goes back to Java as a new string local reference.
				return JNIEnv.NewString (__this.Headline);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getIcon' and count(parameter)=0]"
		public abstract global::Android.Graphics.Drawables.Drawable Icon {
			// Unlike the string getters, this returns a Java object, so its callback converts a
			// managed peer rather than creating a string.
			[Register ("getIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetIconHandler")] get;
		}
		static Delegate cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_ == null)
				cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_ = new _JniMarshal_PP_L (n_GetIcon);
			return cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle gives Java a local reference to the Drawable's Java object,
				// which Java receives as the return value.
				return JNIEnv.ToLocalJniHandle (__this.Icon);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getIconUrl' and count(parameter)=0]"
		public abstract string IconUrl {
			// Registered with GetGetIconUrlHandler.
			[Register ("getIconUrl", "()Ljava/lang/String;", "GetGetIconUrlHandler")] get;
		}
		static Delegate cb_getIconUrl_GetIconUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetIconUrlHandler ()
		{
			if (cb_getIconUrl_GetIconUrl_Ljava_lang_String_ == null)
				cb_getIconUrl_GetIconUrl_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetIconUrl);
			return cb_getIconUrl_GetIconUrl_Ljava_lang_String_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetIconUrl (IntPtr jnienv, IntPtr native__this)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Follows the same string conversion as n_GetHeadline.
				return JNIEnv.NewString (__this.IconUrl);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getImage' and count(parameter)=0]"
		public abstract global::Android.Graphics.Drawables.Drawable Image {
			// Uses the same object-returning callback shape as Icon.
			[Register ("getImage", "()Landroid/graphics/drawable/Drawable;", "GetGetImageHandler")] get;
		}
		static Delegate cb_getImage_GetImage_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage_GetImage_Landroid_graphics_drawable_Drawable_ == null)
				cb_getImage_GetImage_Landroid_graphics_drawable_Drawable_ = new _JniMarshal_PP_L (n_GetImage);
			return cb_getImage_GetImage_Landroid_graphics_drawable_Drawable_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a local reference to the Java object behind the managed Image.
				return JNIEnv.ToLocalJniHandle (__this.Image);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getImageUrl' and count(parameter)=0]"
		public abstract string ImageUrl {
			// Registered with GetGetImageUrlHandler.
			[Register ("getImageUrl", "()Ljava/lang/String;", "GetGetImageUrlHandler")] get;
		}
		static Delegate cb_getImageUrl_GetImageUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetImageUrlHandler ()
		{
			if (cb_getImageUrl_GetImageUrl_Ljava_lang_String_ == null)
				cb_getImageUrl_GetImageUrl_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetImageUrl);
			return cb_getImageUrl_GetImageUrl_Ljava_lang_String_;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetImageUrl (IntPtr jnienv, IntPtr native__this)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return default (IntPtr);
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The image URL is sent back to Java as a new string local reference.
				return JNIEnv.NewString (__this.ImageUrl);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
				return default (IntPtr);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='recordClick' and count(parameter)=0]"
		[Register ("recordClick", "()V", "GetRecordClickHandler")]
		public abstract void RecordClick ();
		/// <summary>
		/// RecordClick takes no arguments and returns void, so its delegate uses the two-pointer
		/// void shape.
		/// </summary>
		static Delegate cb_recordClick_RecordClick_V;
#pragma warning disable 0169
		static Delegate GetRecordClickHandler ()
		{
			if (cb_recordClick_RecordClick_V == null)
				cb_recordClick_RecordClick_V = new _JniMarshal_PP_V (n_RecordClick);
			return cb_recordClick_RecordClick_V;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_RecordClick (IntPtr jnienv, IntPtr native__this)
		{
			// The void callback returns nothing when marshalling cannot begin.
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return;
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards the Java call to the managed override. Any exception it throws is
				// handled by the catch below.
				__this.RecordClick ();
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='recordImpression' and count(parameter)=0]"
		[Register ("recordImpression", "()V", "GetRecordImpressionHandler")]
		public abstract void RecordImpression ();
		/// <summary>
		/// The delegate cache for the recordImpression callback, with the same shape as
		/// recordClick.
		/// </summary>
		static Delegate cb_recordImpression_RecordImpression_V;
#pragma warning disable 0169
		static Delegate GetRecordImpressionHandler ()
		{
			if (cb_recordImpression_RecordImpression_V == null)
				cb_recordImpression_RecordImpression_V = new _JniMarshal_PP_V (n_RecordImpression);
			return cb_recordImpression_RecordImpression_V;
		}

		[System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_RecordImpression (IntPtr jnienv, IntPtr native__this)
		{
			if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __trans, out var runtime))
				return;
			try {
				global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd __this = global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards the Java call to the managed override, following the same pattern as
				// n_RecordClick.
				__this.RecordImpression ();
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __trans, __e);
			} finally {
				Java.Interop.JniEnvironment.EndMarshalMethod (ref __trans);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/field[@name='a' and @jni-type='Ljava/util/List;']"
		[Register ("a")]
		public System.Collections.IList AdItems {
			get {
				// Reads the Java List field a as a local reference and hands ownership of it to
				// the returned JavaList.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("a.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The local reference exists only for the SetValue call, and the finally releases
				// it.
				IntPtr local_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("a.Ljava/util/List;", this, new JniObjectReference (local_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				// Handle of the Java class resolved by _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// This constructor is not represented in the Metadata.xml file, so no XPath can be generated for it.
		protected MiraliaNativeAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/constructor[@name='MiraliaNativeAd' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MiraliaNativeAd () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a base constructor has already bound a Java object, this constructor stops so
			// that no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() returns the concrete managed subclass, since this abstract class cannot be
			// constructed directly. The Java object is created for that type before
			// FinishCreateInstance runs the Java constructor.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Keyed to the Java class name in the Register attribute, and used by every field and
		/// method lookup in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/networks/miralia/MiraliaNativeAd", typeof (MiraliaNativeAd));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Makes the base class's JNI helpers resolve against this Java class.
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

	}

	/// <summary>
	/// Registered under the same Java class name as the abstract type, so Java objects of that
	/// class can be wrapped with this concrete type.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/networks/miralia/MiraliaNativeAd", DoNotGenerateAcw=true)]
	internal class MiraliaNativeAdInvoker : global::Com.Miralia.Sdk.Networks.Miralia.MiraliaNativeAd {

		/// <summary>
		/// Only wraps an existing Java handle and never creates a new Java object.
		/// </summary>
		public MiraliaNativeAdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// This table is separate from the base class's and is keyed to the invoker type, so
		/// ThresholdType below reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/networks/miralia/MiraliaNativeAd", typeof (MiraliaNativeAdInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getAdvertiser' and count(parameter)=0]"
		public override unsafe string Advertiser {
			[Register ("getAdvertiser", "()Ljava/lang/String;", "GetGetAdvertiserHandler")]
			get {
				const string __id = "getAdvertiser.()Ljava/lang/String;";
				try {
					// Each abstract getter is forwarded to Java as a virtual call on the wrapped
					// object. GetString converts the result and releases the returned local
					// reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getCallToAction' and count(parameter)=0]"
		public override unsafe string CallToAction {
			[Register ("getCallToAction", "()Ljava/lang/String;", "GetGetCallToActionHandler")]
			get {
				const string __id = "getCallToAction.()Ljava/lang/String;";
				try {
					// The same forwarding as Advertiser, applied to getCallToAction.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getDescription' and count(parameter)=0]"
		public override unsafe string Description {
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				try {
					// Forwards to the Java getDescription and converts its string result.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getHeadline' and count(parameter)=0]"
		public override unsafe string Headline {
			[Register ("getHeadline", "()Ljava/lang/String;", "GetGetHeadlineHandler")]
			get {
				const string __id = "getHeadline.()Ljava/lang/String;";
				try {
					// Forwards to the Java getHeadline.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getIcon' and count(parameter)=0]"
		public override unsafe global::Android.Graphics.Drawables.Drawable Icon {
			[Register ("getIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()Landroid/graphics/drawable/Drawable;";
				try {
					// The object result is wrapped as a managed Drawable by GetObject, which takes
					// ownership of the local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getIconUrl' and count(parameter)=0]"
		public override unsafe string IconUrl {
			[Register ("getIconUrl", "()Ljava/lang/String;", "GetGetIconUrlHandler")]
			get {
				const string __id = "getIconUrl.()Ljava/lang/String;";
				try {
					// Forwards to the Java getIconUrl.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getImage' and count(parameter)=0]"
		public override unsafe global::Android.Graphics.Drawables.Drawable Image {
			[Register ("getImage", "()Landroid/graphics/drawable/Drawable;", "GetGetImageHandler")]
			get {
				const string __id = "getImage.()Landroid/graphics/drawable/Drawable;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Follows the same Drawable wrapping as Icon.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='getImageUrl' and count(parameter)=0]"
		public override unsafe string ImageUrl {
			[Register ("getImageUrl", "()Ljava/lang/String;", "GetGetImageUrlHandler")]
			get {
				const string __id = "getImageUrl.()Ljava/lang/String;";
				try {
					// Forwards to the Java getImageUrl.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='recordClick' and count(parameter)=0]"
		[Register ("recordClick", "()V", "GetRecordClickHandler")]
		public override unsafe void RecordClick ()
		{
			const string __id = "recordClick.()V";
			// No arguments, so null replaces the argument buffer.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.networks.miralia']/class[@name='MiraliaNativeAd']/method[@name='recordImpression' and count(parameter)=0]"
		[Register ("recordImpression", "()V", "GetRecordImpressionHandler")]
		public override unsafe void RecordImpression ()
		{
			const string __id = "recordImpression.()V";
			// Forwards recordImpression to the Java object with no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
