// Stands in for the Android host: Java.Interop's member tables. A member is named "name.(signature)" as the bindings
// write it; every call goes to the in-process Java VM (Host/JavaVm.cs), which runs the Java class's stand-in or, for
// objects made from a managed subclass, the managed override.
using Java.Interop.Host;

namespace Java.Interop;

public class JniPeerMembers
{
	JniType? type;

	public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
	{
		JniPeerTypeName = jniPeerTypeName;
		ManagedPeerType = managedPeerType;
		InstanceMethods = new JniInstanceMethods (this);
		StaticMethods = new JniStaticMethods (this);
		InstanceFields = new JniInstanceFields (this);
		StaticFields = new JniStaticFields (this);
	}

	public string JniPeerTypeName { get; }
	public Type ManagedPeerType { get; }
	/// <summary>
	/// Unlike Java.Interop, where creating a JniType looks the Java class up and throws when it is
	/// not found, this stub's JniType only keeps the name. The class is first looked for in the
	/// in-process VM when the JniType's PeerReference is read, so a wrong type name goes unnoticed
	/// until then.
	/// </summary>
	public JniType JniPeerType => type ??= new JniType (JniPeerTypeName);
	public JniInstanceMethods InstanceMethods { get; }
	public JniStaticMethods StaticMethods { get; }
	public JniInstanceFields InstanceFields { get; }
	public JniStaticFields StaticFields { get; }

	public sealed class JniInstanceMethods
	{
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

		public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			=> new JniObjectReference (JavaVm.NewObject (members, constructorSignature, declaringType, JavaVm.Arguments (constructorSignature, parameters)), JniObjectReferenceType.Local);

		/// <summary>The Java constructor already ran in StartCreateInstance; the peer was bound by SetHandle in between.</summary>
		public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
		}

		// Virtual: an exact instance of the bound type dispatches like Java does; a managed subclass calling base.X()
		// gets the Java class's own method, never its override again. Nonvirtual: the Java class's method.
		// Abstract: Java dispatch, which reaches a managed implementation.
		unsafe JniArgumentValue Virtual (string member, IJavaPeerable self, JniArgumentValue* parameters)
			=> JavaVm.Invoke (self, member, JavaVm.Arguments (member, parameters), self.GetType () == members.ManagedPeerType);
		unsafe JniArgumentValue Nonvirtual (string member, IJavaPeerable self, JniArgumentValue* parameters)
			=> JavaVm.Invoke (self, member, JavaVm.Arguments (member, parameters), false);
		unsafe JniArgumentValue Abstract (string member, IJavaPeerable self, JniArgumentValue* parameters)
			=> JavaVm.Invoke (self, member, JavaVm.Arguments (member, parameters), true);

		public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Virtual (encodedMember, self, parameters);
		public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Nonvirtual (encodedMember, self, parameters);
		public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Abstract (encodedMember, self, parameters);

		public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new (Virtual (encodedMember, self, parameters).l, JniObjectReferenceType.Local);
		public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new (Nonvirtual (encodedMember, self, parameters).l, JniObjectReferenceType.Local);
		public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new (Abstract (encodedMember, self, parameters).l, JniObjectReferenceType.Local);

		public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Virtual (encodedMember, self, parameters).z;
		public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Nonvirtual (encodedMember, self, parameters).z;
		public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Abstract (encodedMember, self, parameters).z;

		public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Virtual (encodedMember, self, parameters).i;
		public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Nonvirtual (encodedMember, self, parameters).i;
		public unsafe long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Nonvirtual (encodedMember, self, parameters).j;
	}

	public sealed class JniStaticMethods
	{
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members) => this.members = members;

		unsafe JniArgumentValue Invoke (string member, JniArgumentValue* parameters)
			=> JavaVm.InvokeStatic (members.JniPeerTypeName, member, JavaVm.Arguments (member, parameters));

		public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters);
		public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => new (Invoke (encodedMember, parameters).l, JniObjectReferenceType.Local);
		public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters).z;
		public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters).i;
	}

	public sealed class JniInstanceFields
	{
		readonly JniPeerMembers members;

		internal JniInstanceFields (JniPeerMembers members) => this.members = members;

		Dictionary<string, object?>? Fields (IJavaPeerable self) => JavaVm.Find (self.PeerReference.Handle)?.Fields;

		public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => new (JavaVm.Read (Fields (self), encodedMember).l, JniObjectReferenceType.Local);
		public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => JavaVm.Read (Fields (self), encodedMember).z;
		public int GetInt32Value (string encodedMember, IJavaPeerable self) => JavaVm.Read (Fields (self), encodedMember).i;
		public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => JavaVm.Write (Fields (self), encodedMember, new JniArgumentValue (value));
		public void SetValue (string encodedMember, IJavaPeerable self, bool value) => JavaVm.Write (Fields (self), encodedMember, new JniArgumentValue (value));
		public void SetValue (string encodedMember, IJavaPeerable self, int value) => JavaVm.Write (Fields (self), encodedMember, new JniArgumentValue (value));
	}

	public sealed class JniStaticFields
	{
		readonly JniPeerMembers members;

		internal JniStaticFields (JniPeerMembers members) => this.members = members;

		Dictionary<string, object?> Fields => JavaVm.StaticFields (members.JniPeerTypeName);

		public JniObjectReference GetObjectValue (string encodedMember) => new (JavaVm.Read (Fields, encodedMember).l, JniObjectReferenceType.Local);
		public bool GetBooleanValue (string encodedMember) => JavaVm.Read (Fields, encodedMember).z;
		public long GetInt64Value (string encodedMember) => JavaVm.Read (Fields, encodedMember).j;
		public void SetValue (string encodedMember, bool value) => JavaVm.Write (Fields, encodedMember, new JniArgumentValue (value));
		public void SetValue (string encodedMember, JniObjectReference value) => JavaVm.Write (Fields, encodedMember, new JniArgumentValue (value));
	}
}
