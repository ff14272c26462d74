using Android.Runtime;

namespace Com.Miralia.Sdk.Plugins.Unity {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='NativeCallback']"
	[global::Android.Runtime.Register ("com/miralia/sdk/plugins/unity/NativeCallback", "", "Com.Miralia.Sdk.Plugins.Unity.INativeCallbackInvoker")]
	#pragma warning disable 1591
	public interface INativeCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='NativeCallback']/method[@name='onAdClicked' and count(parameter)=0]"
		[Register ("onAdClicked", "()V", "GetOnAdClickedHandler:Com.Miralia.Sdk.Plugins.Unity.INativeCallbackInvoker, DaltaLia")]
		unsafe void OnAdClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='NativeCallback']/method[@name='onAdLoaded' and count(parameter)=0]"
		[Register ("onAdLoaded", "()V", "GetOnAdLoadedHandler:Com.Miralia.Sdk.Plugins.Unity.INativeCallbackInvoker, DaltaLia")]
		unsafe void OnAdLoaded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='NativeCallback']/method[@name='onAdShown' and count(parameter)=0]"
		[Register ("onAdShown", "()V", "GetOnAdShownHandler:Com.Miralia.Sdk.Plugins.Unity.INativeCallbackInvoker, DaltaLia")]
		unsafe void OnAdShown ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='NativeCallback']/method[@name='onError' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onError", "(Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.INativeCallbackInvoker, DaltaLia")]
		unsafe void OnError (string? p0);
	}
}
