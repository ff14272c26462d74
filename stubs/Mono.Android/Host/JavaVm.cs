// Stands in for the Android host: the Java VM, in process. Java objects live in a handle table; a Java class is a C#
// class marked [JavaClass("java/name")] (an object of a class without one answers every call with Java's default).
// Managed calls reach these classes through JniPeerMembers; a call from the Java side reaches the managed override
// of an object made from a managed subclass (through the binding's connector, else its n_* marshal method, else the
// method itself).
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop.Host;

[AttributeUsage (AttributeTargets.Class)]
sealed class JavaClassAttribute (string name) : Attribute
{
	public string Name => name;
}

/// <summary>A Java object. Strings, arrays and collections keep their content in Value.</summary>
class JavaObject
{
	public JavaObject (string? className = null, object? value = null, bool local = false)
	{
		ClassName = className ?? GetType ().GetCustomAttribute<JavaClassAttribute> ()?.Name ?? "java/lang/Object";
		Value = value;
		Local = local;
		Handle = JavaVm.Add (this);
	}

	public string ClassName { get; internal set; }
	public IntPtr Handle { get; }
	public object? Value { get; set; }
	/// <summary>A local reference (a string, array or collection made for one call): DeleteLocalRef frees it.</summary>
	public bool Local { get; }
	public Dictionary<string, object?> Fields { get; } = [];
	/// <summary>The managed peer (a Java.Lang.Object or Throwable) bound to this object.</summary>
	internal object? Peer { get; set; }
	/// <summary>Set when this is the Java half of a managed subclass: Java-side calls then reach its overrides.</summary>
	internal Type? ManagedType { get; set; }

	/// <summary>A Java virtual call made by the Java side; arguments are C# values, strings or Java objects.</summary>
	public object? Call (string member, params object?[] args) => JavaVm.Call (this, member, args);
}

static class JavaVm
{
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic;

	record Target (MethodInfo Declared, MethodInfo Implementation, string? Connector);

	static readonly Dictionary<IntPtr, JavaObject> objects = [];
	static long lastHandle = 0x1000;
	static readonly ConcurrentDictionary<string, IntPtr> classObjects = new ();
	static readonly ConcurrentDictionary<string, Dictionary<string, object?>> statics = new ();
	static readonly ConcurrentDictionary<(Type, string, bool), MethodInfo?> javaMethods = new ();
	static readonly ConcurrentDictionary<(Type, string), Target?> overrides = new ();
	static readonly Lazy<Dictionary<string, Type>> javaClasses = new (() => Types (typeof (JavaVm).Assembly)
		.Select (t => (t, a: t.GetCustomAttribute<JavaClassAttribute> ())).Where (p => p.a != null).ToDictionary (p => p.a!.Name, p => p.t));
	static Dictionary<string, List<Type>>? peerTypes;

	static JavaVm () => AppDomain.CurrentDomain.AssemblyLoad += (_, _) => peerTypes = null;

	// ---- the handle table

	internal static IntPtr Add (JavaObject o)
	{
		var handle = (IntPtr) Interlocked.Add (ref lastHandle, 8);
		lock (objects)
			objects [handle] = o;
		return handle;
	}

	internal static JavaObject? Find (IntPtr handle)
	{
		if (handle == IntPtr.Zero)
			return null;
		lock (objects)
			return objects.TryGetValue (handle, out var o) ? o : throw new InvalidOperationException ($"JNI handle 0x{handle:x} is not a live reference.");
	}

	internal static IntPtr NewLocal (string className, object? value) => new JavaObject (className, value, local: true).Handle;

	internal static void DeleteLocal (IntPtr handle)
	{
		lock (objects)
			if (objects.TryGetValue (handle, out var o) && o.Local)
				objects.Remove (handle);
	}

	internal static IntPtr ClassObject (string name) => classObjects.GetOrAdd (name, n => new JavaObject ("java/lang/Class", n).Handle);

	internal static Dictionary<string, object?> StaticFields (string className) => statics.GetOrAdd (className, _ => []);

	// ---- managed peers

	internal static void Bind (IntPtr handle, object peer)
	{
		if (Find (handle) is { } o)
			o.Peer ??= peer;
	}

	internal static void Unbind (IntPtr handle, object peer)
	{
		lock (objects)
			if (objects.TryGetValue (handle, out var o) && o.Peer == peer)
				o.Peer = null;
	}

	/// <summary>The bound peer when it is a <paramref name="type"/>, else a new wrapper of the most derived managed type
	/// (or its invoker) registered for the object's Java class that is one.</summary>
	internal static object? GetObject (IntPtr handle, Type type)
	{
		if (Find (handle) is not { } o)
			return null;
		if (type.IsInstanceOfType (o.Peer))
			return o.Peer;
		foreach (var name in JavaNames (o))
			foreach (var t in PeerTypes (name))
				if (type.IsAssignableFrom (t) && Activatable (t) is { } a)
					return Activate (a, handle);
		return Activate (Activatable (type) ?? throw new NotSupportedException ($"No managed type or invoker for {type} (Java class {o.ClassName})."), handle);
	}

	static Type? Activatable (Type t) => !t.IsAbstract ? t : t.Assembly.GetType (Register (t)?.Connector is { Length: > 0 } invoker ? invoker : t.FullName + "Invoker");

	static object Activate (Type t, IntPtr handle) => Activator.CreateInstance (t, BindingFlags.Instance | Any, null, [handle, JniHandleOwnership.DoNotTransfer], null)!;

	static IEnumerable<string> JavaNames (JavaObject o)
	{
		yield return o.ClassName;
		for (var t = o.GetType (); t != typeof (object); t = t.BaseType!)
			if (t.GetCustomAttribute<JavaClassAttribute> (false) is { } a)
				yield return a.Name;
		yield return "java/lang/Object";
	}

	static List<Type> PeerTypes (string javaName)
	{
		var map = peerTypes;
		if (map == null) {
			map = [];
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ())
				if (!asm.IsDynamic && (asm == typeof (JavaVm).Assembly || asm.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android")))
					foreach (var t in Types (asm))
						if (Register (t) is { } r)
							(map.TryGetValue (r.Name, out var list) ? list : map [r.Name] = []).Add (t);
			peerTypes = map;
		}
		return map.TryGetValue (javaName, out var types) ? types : [];
	}

	static IEnumerable<Type> Types (Assembly a)
	{
		try {
			return a.GetTypes ();
		} catch (ReflectionTypeLoadException e) {
			return e.Types.OfType<Type> ();
		}
	}

	static RegisterAttribute? Register (MemberInfo m) => m.GetCustomAttribute<RegisterAttribute> (false);

	static bool IsBound (Type? t) => t != null && Register (t)?.DoNotGenerateAcw == true;

	static IEnumerable<string> RegisteredNames (Type? t)
	{
		for (; t != null; t = t.BaseType)
			if (Register (t) is { } r)
				yield return r.Name;
	}

	// ---- objects and calls from managed code

	/// <summary>Makes the Java object for a managed constructor: of the Java class's stand-in when there is one (run
	/// with the constructor's arguments), else a plain object.</summary>
	internal static IntPtr NewObject (JniPeerMembers members, string signature, Type declaringType, JniArgumentValue [] args)
	{
		var names = RegisteredNames (declaringType).ToList ();
		var javaClass = names.Select (n => javaClasses.Value.GetValueOrDefault (n)).FirstOrDefault (t => t != null);
		var o = javaClass == null ? new JavaObject () : Construct (javaClass, signature, args);
		o.ClassName = names.FirstOrDefault () ?? members.JniPeerTypeName;
		if (declaringType != members.ManagedPeerType && !IsBound (declaringType))
			o.ManagedType = declaringType;
		return o.Handle;
	}

	static JavaObject Construct (Type javaClass, string signature, JniArgumentValue [] args)
	{
		var tokens = Signature (signature).Params;
		var ctor = javaClass.GetConstructors (BindingFlags.Instance | Any).FirstOrDefault (c => Fits (c.GetParameters (), tokens))
			?? javaClass.GetConstructor (BindingFlags.Instance | Any, Type.EmptyTypes)!;
		return (JavaObject) Unwrap (() => ctor.Invoke (ctor.GetParameters ().Select ((p, i) => ToJava (args [i], p.ParameterType)).ToArray ()))!;
	}

	internal static JniArgumentValue Invoke (IJavaPeerable self, string member, JniArgumentValue [] args, bool managed)
		=> Find (self.PeerReference.Handle) is { } o ? Invoke (o, member, args, managed) : default;

	internal static JniArgumentValue InvokeStatic (string className, string member, JniArgumentValue [] args)
		=> javaClasses.Value.TryGetValue (className, out var t) ? CallJava (t, null, member, args) : default;

	static JniArgumentValue Invoke (JavaObject o, string member, JniArgumentValue [] args, bool managed)
	{
		if (managed && o.ManagedType != null && o.Peer != null && Override (o.Peer.GetType (), member) is { } target)
			return CallManaged (o, target, member, args);
		return CallJava (o.GetType (), o, member, args);
	}

	static JniArgumentValue CallJava (Type javaClass, JavaObject? self, string member, JniArgumentValue [] args)
	{
		var m = javaMethods.GetOrAdd ((javaClass, member, self == null), _ => {
			var name = member [..member.IndexOf (".(", StringComparison.Ordinal)];
			var tokens = Signature (member).Params;
			return javaClass.GetMethods (Any | (self == null ? BindingFlags.Static : BindingFlags.Instance))
				.FirstOrDefault (m => m.Name.Equals (name, StringComparison.OrdinalIgnoreCase) && Fits (m.GetParameters (), tokens));
		});
		if (m == null)
			return default;
		return ToJni (Unwrap (() => m.Invoke (self, m.GetParameters ().Select ((p, i) => ToJava (args [i], p.ParameterType)).ToArray ())));
	}

	// ---- calls from the Java side

	internal static object? Call (JavaObject self, string member, object? [] args)
	{
		var values = args.Select (ToJni).ToArray ();
		try {
			var result = Invoke (self, member, values, true);
			var type = TokenType (Signature (member).Return);
			if (type != typeof (object))
				return type == typeof (void) ? null : ToJava (result, type);
			var value = ValueOf (result.l);
			DeleteLocal (result.l);
			return value;
		} finally {
			for (int i = 0; i < args.Length; i++)
				if (args [i] is string or IEnumerable)
					DeleteLocal (values [i].l);
		}
	}

	/// <summary>The managed method that overrides or implements the Java member on a managed subclass, if any.</summary>
	static Target? Override (Type peerType, string member) => overrides.GetOrAdd ((peerType, member), _ => {
		var name = member [..member.IndexOf (".(", StringComparison.Ordinal)];
		var signature = member [(name.Length + 1)..];
		bool Declares (MethodInfo m) => Register (m) is { } r && r.Name == name && r.Signature == signature;
		for (var t = peerType; t != null; t = t.BaseType)
			foreach (var m in t.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | Any).Where (Declares)) {
				var impl = peerType.GetMethods (BindingFlags.Instance | Any).First (x => x.GetBaseDefinition () == m.GetBaseDefinition ());
				return IsBound (impl.DeclaringType) ? null : new Target (m, impl, Register (m)!.Connector);
			}
		foreach (var i in peerType.GetInterfaces ())
			foreach (var m in i.GetMethods ().Where (Declares)) {
				var map = peerType.GetInterfaceMap (i);
				var impl = map.TargetMethods [Array.IndexOf (map.InterfaceMethods, m)];
				return IsBound (impl.DeclaringType) ? null : new Target (m, impl, Register (m)!.Connector);
			}
		return null;
	});

	static JniArgumentValue CallManaged (JavaObject o, Target target, string member, JniArgumentValue [] args)
	{
		var tokens = Signature (member).Params;
		if (Marshaller (target, tokens) is var (method, instance)) {
			var ps = method.GetParameters ();
			var raw = new object? [ps.Length];
			raw [0] = (IntPtr) 1;
			raw [1] = o.Handle;
			for (int i = 2; i < ps.Length; i++)
				raw [i] = ToJava (args [i - 2], ps [i].ParameterType);
			return ToJni (Unwrap (() => method.Invoke (instance, raw)));
		}
		var parameters = target.Implementation.GetParameters ();
		try {
			return ToJni (target.Implementation.Invoke (o.Peer, parameters.Select ((p, i) => ToManaged (args [i], p.ParameterType)).ToArray ()));
		} catch (TargetInvocationException e) when (e.InnerException != null) {
			Uncaught (e.InnerException);
			return default;
		}
	}

	/// <summary>The binding's connector (the static method named by [Register]'s third argument, returning the marshal
	/// delegate), else its static n_Name_mangledSignature method.</summary>
	static (MethodInfo, object?)? Marshaller (Target target, string [] tokens)
	{
		if (target.Connector is { Length: > 0 } connector) {
			var parts = connector.Split (':', 2);
			var type = parts.Length > 1 ? Type.GetType (parts [1]) : target.Declared.DeclaringType;
			if (type?.GetMethod (parts [0], BindingFlags.Static | Any, Type.EmptyTypes)?.Invoke (null, null) is Delegate d)
				return (d.Method, d.Target);
		}
		var mangled = tokens.Length == 0 ? "" : "_" + string.Concat (tokens).Replace ('/', '_').Replace (';', '_');
		var n = target.Declared.DeclaringType?.GetMethod ("n_" + target.Declared.Name + mangled, BindingFlags.Static | Any);
		return n == null ? null : (n, null);
	}

	/// <summary>An exception leaving a Java-to-managed call: the app's raiser may handle it, else it goes on to the caller.</summary>
	internal static void Uncaught (Exception e)
	{
		if (!AndroidEnvironment.Raise (e))
			ExceptionDispatchInfo.Throw (e);
	}

	static object? Unwrap (Func<object?> call)
	{
		try {
			return call ();
		} catch (TargetInvocationException e) when (e.InnerException != null) {
			ExceptionDispatchInfo.Throw (e.InnerException);
			throw;
		}
	}

	// ---- values

	internal static (string [] Params, string Return) Signature (string signature)
	{
		var tokens = new List<string> ();
		int i = signature.IndexOf ('(') + 1;
		while (signature [i] != ')') {
			int start = i;
			while (signature [i] == '[')
				i++;
			i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
			tokens.Add (signature [start..i]);
		}
		return (tokens.ToArray (), signature [(i + 1)..]);
	}

	internal static unsafe JniArgumentValue [] Arguments (string signature, JniArgumentValue* parameters)
	{
		var args = new JniArgumentValue [Signature (signature).Params.Length];
		for (int i = 0; i < args.Length; i++)
			args [i] = parameters [i];
		return args;
	}

	static Type TokenType (string token) => token [0] switch {
		'Z' => typeof (bool), 'B' => typeof (sbyte), 'C' => typeof (char), 'S' => typeof (short), 'I' => typeof (int),
		'J' => typeof (long), 'F' => typeof (float), 'D' => typeof (double), 'V' => typeof (void), _ => typeof (object),
	};

	static bool Fits (ParameterInfo [] ps, string [] tokens)
		=> ps.Length == tokens.Length && ps.Zip (tokens).All (p => TokenType (p.Second) is var t && (t == typeof (object) ? !p.First.ParameterType.IsValueType || p.First.ParameterType == typeof (IntPtr) : p.First.ParameterType == t));

	/// <summary>A JNI value as the Java side takes it: a primitive, the raw handle, the Java object, or for strings and
	/// collections their content.</summary>
	internal static object? ToJava (JniArgumentValue v, Type p) => Type.GetTypeCode (p) switch {
		TypeCode.Boolean => v.z, TypeCode.SByte => v.b, TypeCode.Char => v.c, TypeCode.Int16 => v.s, TypeCode.Int32 => v.i,
		TypeCode.Int64 => v.j, TypeCode.Single => v.f, TypeCode.Double => v.d,
		_ when p == typeof (IntPtr) => v.l,
		_ when p == typeof (object) => ValueOf (v.l),
		_ => Find (v.l) is not { } o ? null : p.IsInstanceOfType (o) ? o : o.Value,
	};

	/// <summary>A JNI value as managed code takes it: Java objects become their managed peers.</summary>
	static object? ToManaged (JniArgumentValue v, Type p)
		=> typeof (IJavaObject).IsAssignableFrom (p) || p == typeof (object) ? GetObject (v.l, p == typeof (object) ? typeof (Java.Lang.Object) : p) : ToJava (v, p);

	internal static object? ValueOf (IntPtr handle) => Find (handle) is not { } o ? null : o.Local ? o.Value : o;

	/// <summary>A C# value as a JNI value; strings, arrays and collections become new local references.</summary>
	internal static JniArgumentValue ToJni (object? v) => v switch {
		null => default,
		JniArgumentValue a => a,
		bool z => new (z), sbyte b => new (b), char c => new (c), short s => new (s), int i => new (i), long j => new (j),
		float f => new (f), double d => new (d), IntPtr l => new (l),
		string s => new (NewLocal ("java/lang/String", s)),
		JavaObject o => new (o.Handle),
		IJavaObject o => new (o.Handle),
		Array a => new (NewLocal ("[" + a.GetType ().GetElementType ()!.Name, a.Clone ())),
		IDictionary d => new (NewLocal ("java/util/HashMap", d.Keys.Cast<object> ().ToDictionary (k => JavaValue (k)!, k => JavaValue (d [k])))),
		IEnumerable e => new (NewLocal ("java/util/ArrayList", e.Cast<object?> ().Select (JavaValue).ToList ())),
		_ => throw new NotSupportedException ($"{v.GetType ()} has no JNI form."),
	};

	static object? JavaValue (object? v) => v is IJavaObject o ? Find (o.Handle) : v;

	internal static JniArgumentValue Read (Dictionary<string, object?>? fields, string member)
		=> ToJni (fields?.GetValueOrDefault (member [..member.IndexOf ('.')]));

	internal static void Write (Dictionary<string, object?>? fields, string member, JniArgumentValue value)
	{
		int dot = member.IndexOf ('.');
		if (fields != null)
			fields [member [..dot]] = ToJava (value, TokenType (member [(dot + 1)..]));
	}
}
