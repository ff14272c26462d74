using Android.Runtime;

namespace Com.Miralia.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.miralia.sdk']/interface[@name='W']"
	[global::Android.Runtime.Register ("com/miralia/sdk/W", "", "Com.Miralia.Sdk.IWInvoker")]
	#pragma warning disable 1591
	public interface IObjectConsumer : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk']/interface[@name='W']/method[@name='a' and count(parameter)=1 and parameter[1]/@type='java.lang.Object']"
		[Register ("a", "(Ljava/lang/Object;)V", "GetA_Ljava_lang_Object_Handler:Com.Miralia.Sdk.IWInvoker, DaltaLia")]
		void Accept (global::Java.Lang.Object? p0);
	}
}
