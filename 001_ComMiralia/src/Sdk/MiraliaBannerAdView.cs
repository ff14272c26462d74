/*
 * Binds a Java banner view class so managed code can wrap an existing Java instance or create a
 * new one through any of four constructor shapes. Each public constructor packs its arguments into
 * a stack array of JNI values. It then creates the Java object through the shared _members table
 * and binds the resulting handle to this managed peer. A null context or attrs is passed to Java
 * as a null reference. GC.KeepAlive holds the object arguments until creation is done.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Com.Miralia.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.sdk']/class[@name='MiraliaBannerAdView']"
	[Register("com/miralia/sdk/MiraliaBannerAdView", DoNotGenerateAcw = true)]
	public class MiraliaBannerAdView : global::Com.Miralia.Sdk.MiraliaBannerAdViewBase
	{
		/// <summary>
		/// Per-class lookup table, shared by all instances, through which the constructors resolve
		/// their signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/MiraliaBannerAdView", typeof(MiraliaBannerAdView));

		/// <summary>
		/// Raw JNI class handle, visible inside the assembly for code that needs the Java class
		/// itself.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding's level, so the runtime can tell this
		/// class apart from managed subclasses of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java view; transfer says whether this wrapper
		/// takes over the reference.
		/// </summary>
		protected MiraliaBannerAdView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MiraliaBannerAdView(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;)V";

			// A non-zero handle means the runtime already bound a Java instance, so no second one
			// is created; the same check opens each constructor.
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
				// A null context becomes a null JNI reference; otherwise its existing handle is
				// passed.
				arguments[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
				// GetType() lets a managed subclass create an instance of its own Java wrapper
				// class.
				var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), arguments);
				// Bound before FinishCreateInstance runs the Java constructor, so the peer is
				// attached first; TransferLocalRef hands over the local reference.
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, arguments);
			}
			finally
			{
				// Keeps context reachable until here, so its wrapper cannot be collected and its
				// handle released while that raw handle is still in arguments.
				GC.KeepAlive(context);
			}
		}

		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MiraliaBannerAdView(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			if (Handle != IntPtr.Zero)
				return;

			try
			{
				JniArgumentValue* arguments = stackalloc JniArgumentValue[2];
				arguments[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
				// IAttributeSet is an interface, so the cast reaches the Handle of the Java object
				// behind it; a managed implementation not derived from Java.Lang.Object would make
				// this cast throw.
				arguments[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object)attrs).Handle);
				var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), arguments);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, arguments);
			}
			finally
			{
				GC.KeepAlive(context);
				GC.KeepAlive(attrs);
			}
		}

		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe MiraliaBannerAdView(Context context, IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

			if (Handle != IntPtr.Zero)
				return;

			try
			{
				JniArgumentValue* arguments = stackalloc JniArgumentValue[3];
				arguments[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
				arguments[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object)attrs).Handle);
				// An int goes into the array by value, with no reference to hold, which is why the
				// finally keeps only context and attrs alive.
				arguments[2] = new JniArgumentValue(defStyleAttr);
				var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), arguments);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, arguments);
			}
			finally
			{
				GC.KeepAlive(context);
				GC.KeepAlive(attrs);
			}
		}

		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		public unsafe MiraliaBannerAdView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Four arguments, so the stack array below has four slots in the order of this
			// signature.
			const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;II)V";

			if (Handle != IntPtr.Zero)
				return;

			try
			{
				JniArgumentValue* arguments = stackalloc JniArgumentValue[4];
				arguments[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
				arguments[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object)attrs).Handle);
				arguments[2] = new JniArgumentValue(defStyleAttr);
				// Passed by value like defStyleAttr.
				arguments[3] = new JniArgumentValue(defStyleRes);
				var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), arguments);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, arguments);
			}
			finally
			{
				GC.KeepAlive(context);
				GC.KeepAlive(attrs);
			}
		}
	}
}
