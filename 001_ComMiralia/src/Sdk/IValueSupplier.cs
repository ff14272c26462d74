using Android.Runtime;

namespace Com.Miralia.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.miralia.sdk']/interface[@name='R0']"
	[global::Android.Runtime.Register ("com/miralia/sdk/R0", "", "Com.Miralia.Sdk.IR0Invoker")]
	#pragma warning disable 1591
	public interface IValueSupplier : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/interface[@name='R0']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler:Com.Miralia.Sdk.IR0Invoker, DaltaLia")]
		unsafe global::Java.Lang.Object? Get ();
	}
}
