/*
 * Wraps a Java object of class com/miralia/sdk/E0, built from an ImageView, a flag and a Kotlin
 * one-argument function. It exposes the parameterless methods a, b and c, plus a static a that
 * takes an instance and a View. Calls with arguments pack them into a stack-allocated JNI argument
 * array and invoke the Java member through the shared _members table. They also keep managed
 * arguments alive until the call returns. The public constructor creates the Java object, while
 * the internal one only wraps an existing handle.
 */
using System;
using Android.Runtime;

namespace Com.Miralia.Sdk {
	/// <summary>
	/// Binds this managed type to the Java class com/miralia/sdk/E0; DoNotGenerateAcw means no Java
	/// wrapper is generated, so the Java class must already exist in the app.
	/// </summary>
	[global::Android.Runtime.Register ("com/miralia/sdk/E0", DoNotGenerateAcw=true)]
	public sealed class ImageBinder : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/miralia/sdk/E0", typeof (ImageBinder));

		internal ImageBinder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/widget/ImageView;ZLkotlin/jvm/functions/Function1;)V", "")]
		public unsafe ImageBinder (global::Android.Widget.ImageView? p0, bool p1, global::Kotlin.Jvm.Functions.IFunction1? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper, so a second Java
			// instance is not made for it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null ImageView or function reaches Java as null (IntPtr.Zero), and only raw
				// handles go into the array.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// StartCreateInstance allocates the Java object and SetHandle binds it to this
				// wrapper. Only then does FinishCreateInstance run the Java constructor, so the
				// wrapper is already linked if that constructor calls back into managed code.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/widget/ImageView;ZLkotlin/jvm/functions/Function1;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/widget/ImageView;ZLkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				// The array holds only raw handles, so KeepAlive stops the GC from collecting p0
				// and p2, and so releasing their Java references, before the JNI call ends; p1 is
				// a plain bool and needs none.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		[global::Android.Runtime.Register ("a", "()V", "")]
		public unsafe void Refresh ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.()V", this, null);
		}

		[global::Android.Runtime.Register ("a", "(Lcom/miralia/sdk/E0;Landroid/view/View;)V", "")]
		public static unsafe void Attach (global::Com.Miralia.Sdk.ImageBinder? p0, global::Android.Views.View? p1)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Java overloads the name a, and the descriptor in the key ("a.()V" for Refresh,
				// this longer one here) tells the two apart. This is a static call with no
				// instance receiver, so for example Attach(null, view) passes Java null as the
				// first argument.
				_members.StaticMethods.InvokeVoidMethod ("a.(Lcom/miralia/sdk/E0;Landroid/view/View;)V", __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		[global::Android.Runtime.Register ("b", "()V", "")]
		public unsafe void Hide ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("b.()V", this, null);
		}

		[global::Android.Runtime.Register ("c", "()V", "")]
		public unsafe void Release ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("c.()V", this, null);
		}

	}
}
