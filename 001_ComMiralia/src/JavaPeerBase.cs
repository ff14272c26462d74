using System;
using Android.Runtime;

/// <summary>
/// Base of the SDK's obfuscated classes whose Java superclass the binding does not name (AdLoaderBase):
/// a java/lang/Object peer that adds nothing of its own.
/// </summary>
public abstract class JavaPeerBase : global::Java.Lang.Object
{
	protected JavaPeerBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
