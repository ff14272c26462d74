/*
 * Wraps a Java object of class Z that works with an Android SQLiteDatabase, and makes its calls
 * and one field available to managed code. Each member looks up its JNI method or field in
 * _members by a "name.signature" key, packs the arguments into a stack array and calls the Java
 * code without virtual dispatch. String arguments become Java local references that are deleted in
 * finally, while wrapper arguments are only kept alive. A new instance is built from a Context,
 * and every later call acts on that same Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Sdk;

/// <summary>
/// Sealed wrapper for com/miralia/sdk/Z; it reads and writes the Java object's fields and methods
/// directly.
/// </summary>
[global::Android.Runtime.Register("com/miralia/sdk/Z", DoNotGenerateAcw=true)]
public sealed class DatabaseHelper : global::Java.Lang.Object
{

	/// <summary>
	/// One table for the class. Its typeof makes ManagedPeerType, and so ThresholdType, report
	/// DatabaseHelper.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/Z", typeof (DatabaseHelper));

	/// <summary>
	/// Backed by the Java boolean field d (key "d.Z"). Every get and set crosses JNI and nothing is
	/// cached on the managed side, so a change made in Java is seen at once.
	/// </summary>
	[global::Android.Runtime.Register ("d")]
	public bool IsWritable {
		get {
			return _members.InstanceFields.GetBooleanValue ("d.Z", this);
		}
		set {
			_members.InstanceFields.SetValue ("d.Z", this, value);
		}
	}

	/// <summary>
	/// Returns the JNI class handle that _members resolved for Z.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' using dynamic types may be on members that were removed by the trimmer. Use 'DynamicallyAccessedMembersAttribute' to preserve members on dynamically accessed types.", Justification="Conditionally removed during linking")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Internal, so code outside this assembly cannot wrap an arbitrary handle as this type;
	/// GetObject in CreateCopy builds wrappers through it.
	/// </summary>
	internal DatabaseHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
	public unsafe DatabaseHelper (global::Android.Content.Context? p0) : base (
		IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when a Java instance is already attached.
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Context argument goes to both the allocation and the constructor call; GetType()
			// is always DatabaseHelper here because the class is sealed.
			var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		} finally {
			// Keeps the Context wrapper alive across both JNI calls.
			GC.KeepAlive (p0);
		}
	}

	[global::Android.Runtime.Register ("a", "()V", "")]
	public unsafe void Initialize ()
	{
		// Several Java overloads share the name a; only the signature part of each key tells this
		// no-argument one from the others.
		_members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.()V", this, null);
	}

	[global::Android.Runtime.Register ("a", "(Landroid/database/sqlite/SQLiteDatabase;)V", "")]
	public unsafe void OnCreate (global::Android.Database.Sqlite.SQLiteDatabase? p0)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Same Java name a as Initialize, InsertRecord and SetExpiry; the SQLiteDatabase
			// signature in the key picks this overload.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.(Landroid/database/sqlite/SQLiteDatabase;)V", this, __args);
		} finally {
			GC.KeepAlive (p0);
		}
	}

	[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;)J", "")]
	public unsafe long InsertRecord (string? p0, string? p1, string? p2, string? p3, string? p4, string? p5, string? p6, global::Java.Lang.Boolean? p7)
	{
		// Each string becomes a new JNI local reference that this method owns and must delete.
		var native_p0 = JNIEnv.NewString (p0);
		var native_p1 = JNIEnv.NewString (p1);
		var native_p2 = JNIEnv.NewString (p2);
		var native_p3 = JNIEnv.NewString (p3);
		var native_p4 = JNIEnv.NewString (p4);
		var native_p5 = JNIEnv.NewString (p5);
		var native_p6 = JNIEnv.NewString (p6);
		try {
			// Slots 0 to 6 hold the seven strings and slot 7 the Boolean wrapper, in the
			// signature's order; the trailing J means Java returns a long.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			__args [3] = new JniArgumentValue (native_p3);
			__args [4] = new JniArgumentValue (native_p4);
			__args [5] = new JniArgumentValue (native_p5);
			__args [6] = new JniArgumentValue (native_p6);
			__args [7] = new JniArgumentValue (p7);
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("a.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;)J", this, __args);
		} finally {
			// Deleting in finally frees all seven local references even if Java throws; p7 is a
			// wrapper owned by the caller, so it is only kept alive.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
			GC.KeepAlive (p7);
		}
	}

	[global::Android.Runtime.Register ("a", "(J)V", "")]
	public unsafe void SetExpiry (long p0)
	{
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		// The signature is (J)V, so the full 64-bit value is passed as a Java long with no
		// conversion.
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.(J)V", this, __args);
	}

	[global::Android.Runtime.Register ("a", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;Ljava/lang/String;)I", "")]
	public unsafe int UpdateRecord (long p0, string? p1, string? p2, string? p3, string? p4, string? p5, global::Java.Lang.Boolean? p6, string? p7)
	{
		// p0 and p6 are not strings, so this method creates only six local references.
		var native_p1 = JNIEnv.NewString (p1);
		var native_p2 = JNIEnv.NewString (p2);
		var native_p3 = JNIEnv.NewString (p3);
		var native_p4 = JNIEnv.NewString (p4);
		var native_p5 = JNIEnv.NewString (p5);
		var native_p7 = JNIEnv.NewString (p7);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			__args [3] = new JniArgumentValue (native_p3);
			__args [4] = new JniArgumentValue (native_p4);
			__args [5] = new JniArgumentValue (native_p5);
			__args [6] = new JniArgumentValue (p6);
			__args [7] = new JniArgumentValue (native_p7);
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("a.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;Ljava/lang/String;)I", this, __args);
		} finally {
			// Frees the six string references whether or not the call throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
			GC.KeepAlive (p6);
		}
	}

	[global::Android.Runtime.Register ("b", "()V", "")]
	public unsafe void Reset ()
	{
		_members.InstanceMethods.InvokeNonvirtualVoidMethod ("b.()V", this, null);
	}

	[global::Android.Runtime.Register ("c", "()Landroid/database/sqlite/SQLiteDatabase;", "")]
	public unsafe global::Android.Database.Sqlite.SQLiteDatabase? GetDatabase ()
	{
		// The returned local reference is handed to the wrapper with TransferLocalRef; a null Java
		// result gives null.
		return global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("c.()Landroid/database/sqlite/SQLiteDatabase;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::Android.Runtime.Register ("e", "()J", "")]
	public unsafe long GetTimestamp ()
	{
		// e() returns a Java long, which is read straight into a C# long.
		return _members.InstanceMethods.InvokeNonvirtualInt64Method ("e.()J", this, null);
	}

	[global::Android.Runtime.Register ("f", "()Lcom/miralia/sdk/Z;", "")]
	public unsafe global::Com.Miralia.Sdk.DatabaseHelper? CreateCopy ()
	{
		// Wraps the Z object that f() returns as a DatabaseHelper, taking over its local
		// reference; a null result gives null.
		return global::Java.Lang.Object.GetObject<global::Com.Miralia.Sdk.DatabaseHelper> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("f.()Lcom/miralia/sdk/Z;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::Android.Runtime.Register ("g", "()V", "")]
	public unsafe void Flush ()
	{
		// g() takes and returns nothing, so any effect it has stays inside the Java object.
		_members.InstanceMethods.InvokeNonvirtualVoidMethod ("g.()V", this, null);
	}

}
