/*
 * Exposes the static void methods of the Java class com/miralia/sdk/Q to C# as static methods on
 * an abstract peer type. Every wrapper follows the same path. It converts its managed collection
 * to a Java HashMap or Set local reference and each string to a Java string. It packs these, plus
 * a boolean where one is present, into a stack array in signature order. It then invokes the Java
 * method found by its "name.signature" key through the shared _members cache. The finally block in
 * each wrapper deletes the local references it created and keeps the managed collection reachable
 * until the call returns. The invoker type at the end gives the runtime a concrete class to create
 * when it must wrap an existing Java object of that class.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Miralia.Sdk;

/// <summary>
/// Binds this managed type to the Java class com/miralia/sdk/Q. With DoNotGenerateAcw set, no Java
/// wrapper class is produced for it, so the Java class has to exist in the app at run time. The
/// type is abstract and has only a handle constructor, so managed code cannot create it directly;
/// its usable surface is the static methods.
/// </summary>
[Register("com/miralia/sdk/Q", DoNotGenerateAcw = true)]
public abstract class StaticSdkBridge : Java.Lang.Object
{
    /// <summary>
    /// Used by every static wrapper below. It resolves the Java class on first use and caches
    /// method IDs per "name.signature" key, so each signature is looked up once and reused. The
    /// class name here must match the one in the Register attribute.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/miralia/sdk/Q", typeof(StaticSdkBridge));

    /// <summary>
    /// Raw JNI handle of the Java class, taken from the same cache. The new modifier hides the
    /// inherited member of that name, so code reaching class_ref through this type gets Q.
    /// </summary>
    internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Points the inherited Java.Lang.Object peer machinery at this type's cache rather than the
    /// base class's.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Java class the base type uses as its dispatch threshold for this binding; it is the same
    /// handle that class_ref returns.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Managed type paired with ThresholdClass, read from the cache, which was built with
    /// typeof(StaticSdkBridge).
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps an existing Java reference. The transfer value tells the base constructor whether it
    /// takes over the incoming handle or leaves it to the caller, which decides who must release
    /// the original reference.
    /// </summary>
    protected StaticSdkBridge(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("a", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendMapText (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Converts the managed dictionary to a JNI local reference for the HashMap parameter. This
        // handle belongs to the current thread and stays valid until it is deleted in the finally
        // block.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        // Creates a local java.lang.String reference from p1; like the map handle, it is released
        // below.
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for the method cache: the Java name a followed by its JNI signature, here a HashMap
        // and a String with a void (V) return. Several wrappers share the name a and differ only
        // in signature, so this key has to match the Java declaration exactly or the lookup fails
        // when the method is first called.
        const string __id = "a.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	// Argument array on the stack, sized to the parameter count in the signature. The slot
        	// order must follow the signature's parameter order, because JNI passes arguments by
        	// position only.
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            // Calls the static Java method through JNI. A Java exception thrown by the call comes
            // back as a managed exception, and the finally block below still runs.
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            // Local references occupy a limited per-thread table. Without these deletes, repeated
            // calls from a managed thread that does not return to Java would keep adding entries
            // until the table overflows.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            // Keeps the managed dictionary reachable until the Java call has finished, so the
            // garbage collector cannot finalize it while the converted handle is still in use.
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
    [Register ("a", "(Ljava/util/HashMap;Ljava/lang/String;Z)V", "")]
    public static unsafe void SendMapTextFlag (global::System.Collections.IDictionary? p0, string? p1, bool p2)
    {
        // Same conversion as SendMapText. This overload of the Java method a adds a trailing
        // boolean, which the signature marks with Z.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Differs from the two-argument key only by the trailing Z, which is how JNI tells these
        // overloads of a apart.
        const string __id = "a.(Ljava/util/HashMap;Ljava/lang/String;Z)V";
        try {
        	// Three slots, holding the map, the string and the boolean in that order.
        	JniArgumentValue* __w = stackalloc JniArgumentValue [3];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
        	// A JNI boolean is a single byte, so true is passed as 1 and false as 0; for example,
        	// p2 = false yields 0. The boolean needs no local reference, so the finally block
        	// deletes only the two handles created above.
        	__w [2] = new JniArgumentValue ((sbyte) (p2 ? 1 : 0));
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
    [Register ("a", "(Ljava/util/HashMap;Ljava/lang/String;Ljava/lang/String;)V", "")]
    public static unsafe void SendMapTwoTexts (global::System.Collections.IDictionary? p0, string? p1, string? p2)
    {
        // Overload of a that takes a map and two strings; each string gets its own local
        // reference.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        nint native_p2 = JNIEnv.NewString (p2);
        // The signature lists two Ljava/lang/String; entries after the HashMap, ending in V for
        // the void return.
        const string __id = "a.(Ljava/util/HashMap;Ljava/lang/String;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [3];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
        	// The second string goes in the last slot, matching the third signature entry.
        	__w [2] = new JniArgumentValue (native_p2);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            // One delete per handle created above. A wrapper that gains a reference parameter
            // needs a matching delete here.
            JNIEnv.DeleteLocalRef (native_p2);
            // Only p0 is kept alive. NewString turned the strings into Java objects of their own,
            // so their managed values take no further part after conversion.
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("a", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendSetText (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set counterpart of SendMapText. JavaSet converts the collection to a local reference for
        // the java.util.Set parameter. The managed side accepts any ICollection, while the Java
        // parameter is declared as a Set of String.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for the Set overload of a; it differs from the HashMap key only in the first
        // parameter type.
        const string __id = "a.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            // Same call path as the map wrappers, with the cache choosing the method by the Set
            // key.
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            // Keeps the collection reachable for the same reason as in the map wrappers.
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
    [Register ("a", "(Ljava/util/Set;Ljava/lang/String;Z)V", "")]
    public static unsafe void SendSetTextFlag (global::System.Collections.ICollection? p0, string? p1, bool p2)
    {
        // Set, string and boolean; mirrors SendMapTextFlag with a Set as the first parameter.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "a.(Ljava/util/Set;Ljava/lang/String;Z)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [3];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
        	// true becomes 1 and false becomes 0, as in SendMapTextFlag.
        	__w [2] = new JniArgumentValue ((sbyte) (p2 ? 1 : 0));
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
    [Register ("a", "(Ljava/util/Set;Ljava/lang/String;Ljava/lang/String;)V", "")]
    public static unsafe void SendSetTwoTexts (global::System.Collections.ICollection? p0, string? p1, string? p2)
    {
        // Set counterpart of SendMapTwoTexts, creating three local references in total.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        nint native_p2 = JNIEnv.NewString (p2);
        const string __id = "a.(Ljava/util/Set;Ljava/lang/String;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [3];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
        	// The third slot carries p2, in line with the signature's last String entry.
        	__w [2] = new JniArgumentValue (native_p2);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            // This third delete matches the extra string handle.
            JNIEnv.DeleteLocalRef (native_p2);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='b' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("b", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextBatch (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method b. The managed name is shared with the Set overload below, and C#
        // picks between them by the first argument's static type. A Hashtable binds here, because
        // IDictionary derives from ICollection and is the more specific type; cast it to
        // ICollection to reach the Set overload.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Cache key for b with a HashMap first parameter; it is distinct from every key for a, so
        // the two names never share a cached method ID.
        const string __id = "b.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='b' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("b", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextBatch (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of b. It is reached with a collection that is not an IDictionary, such as a
        // string[] or a List<string>.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // The key differs from the map overload only in the first parameter type.
        const string __id = "b.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='c' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("c", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextEvent (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method c with a map and a string. As with b, an IDictionary argument
        // selects this overload over the ICollection one.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for c. A typo in the name or signature here shows up only when the wrapper is first
        // called, not at build time.
        const string __id = "c.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            // Two arguments are passed, so the array holds exactly two slots; a larger or smaller
            // array would not match the signature.
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='c' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("c", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextEvent (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of c; same conversion and cleanup as the other Set wrappers.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "c.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            // Both local references are released even if the Java call threw, because the deletes
            // sit in finally.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("d", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextDetail (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method d with a map and a string, using the same conversion, call and
        // cleanup steps as SendMapText.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "d.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            // Lookup and call go through _members.StaticMethods, so no instance of this type is
            // needed.
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("d", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextDetail (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of d, chosen for non-dictionary collections.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "d.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            // Resolves d by its Set signature in the shared cache.
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("e", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextError (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method e with a map and a string.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // The key pairs the single letter e with the HashMap signature; e's Set overload below
        // uses its own key.
        const string __id = "e.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("e", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextError (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of e.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "e.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            // The local references are deleted in the order they were created; each delete is
            // independent, so the order carries no meaning.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='f' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("f", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextFlag (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method f. Its signature has no Z entry, so no boolean slot is packed,
        // unlike SendMapTextFlag.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for f with HashMap and String only.
        const string __id = "f.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='f' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("f", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextFlag (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of f, again with no boolean argument.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "f.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            // Same static invoke as the other wrappers, keyed by f's Set signature.
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='g' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("g", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextGroup (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method g with a map and a string.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for g; the letter in the key, not the C# method name, decides which Java method
        // runs.
        const string __id = "g.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='g' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("g", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextGroup (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of g.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "g.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            // Keeps the set reachable until after the call, as in every wrapper.
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='h' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("h", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextHeader (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method h with a map and a string.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for h with the HashMap signature.
        const string __id = "h.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='h' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("h", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextHeader (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of h.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "h.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            // The Set local reference created above is the first argument here.
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='i' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("i", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextItem (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method i with a map and a string.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for i; like the other single-letter keys, it must match the Java class as shipped.
        const string __id = "i.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='i' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("i", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextItem (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of i.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "i.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            // Release of the set and string references created for this call.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='j' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("j", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextJob (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method j with a map and a string.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for j with the HashMap signature.
        const string __id = "j.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='j' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("j", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextJob (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of j.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "j.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            // Same static invoke path through the shared cache.
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='k' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("k", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextKey (global::System.Collections.IDictionary? p0, string? p1)
    {
        // Calls the Java method k with a map and a string; this is the last map wrapper.
        nint native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        // Key for k with the HashMap signature.
        const string __id = "k.(Ljava/util/HashMap;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/class[@name='Q']/method[@name='k' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
    [Register ("k", "(Ljava/util/Set;Ljava/lang/String;)V", "")]
    public static unsafe void SendTextKey (global::System.Collections.ICollection? p0, string? p1)
    {
        // Set overload of k, the last wrapper in the class.
        nint native_p0 = global::Android.Runtime.JavaSet.ToLocalJniHandle (p0);
        nint native_p1 = JNIEnv.NewString (p1);
        const string __id = "k.(Ljava/util/Set;Ljava/lang/String;)V";
        try {
        	JniArgumentValue* __w = stackalloc JniArgumentValue [2];
        	__w [0] = new JniArgumentValue (native_p0);
        	__w [1] = new JniArgumentValue (native_p1);
            _members.StaticMethods.InvokeVoidMethod (__id, __w);
        } finally {
            // Releases the two local references; nothing is returned, because every bound method
            // has a void signature.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            global::System.GC.KeepAlive (p0);
        }
    }
}

/// <summary>
/// Registered under the same Java class name. This gives the runtime a concrete class to create
/// when a StaticSdkBridge wrapper is needed for an existing Java reference, since the base type is
/// abstract.
/// </summary>
[global::Android.Runtime.Register ("com/miralia/sdk/Q", DoNotGenerateAcw=true)]
internal class StaticSdkBridgeInvoker : StaticSdkBridge {
	/// <summary>
	/// A separate cache keyed to the invoker type, so peer lookups made through an invoker instance
	/// report StaticSdkBridgeInvoker as their managed type. The static wrappers keep using the base
	/// type's cache.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/sdk/Q", typeof (StaticSdkBridgeInvoker));

	/// <summary>
	/// Its only constructor; it passes the handle and ownership straight to the base constructor.
	/// </summary>
	public StaticSdkBridgeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returns the invoker's cache in place of the base one.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Reports the invoker as the threshold type. ThresholdClass is inherited, and both caches
		// name com/miralia/sdk/Q, so the class handle stays the same.
		get { return _members.ManagedPeerType; }
	}
}
