using Android.Runtime;

namespace Com.Miralia.Sdk.Plugins.Unity {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='BannerCallback']"
	[global::Android.Runtime.Register ("com/miralia/sdk/plugins/unity/BannerCallback", "", "Com.Miralia.Sdk.Plugins.Unity.IBannerCallbackInvoker")]
	#pragma warning disable 1591
	public interface IBannerCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='BannerCallback']/method[@name='onAdClicked' and count(parameter)=0]"
		[Register ("onAdClicked", "()V", "GetOnAdClickedHandler:Com.Miralia.Sdk.Plugins.Unity.IBannerCallbackInvoker, DaltaLia")]
		unsafe void OnAdClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='BannerCallback']/method[@name='onAdLoaded' and count(parameter)=0]"
		[Register ("onAdLoaded", "()V", "GetOnAdLoadedHandler:Com.Miralia.Sdk.Plugins.Unity.IBannerCallbackInvoker, DaltaLia")]
		unsafe void OnAdLoaded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='BannerCallback']/method[@name='onError' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onError", "(Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IBannerCallbackInvoker, DaltaLia")]
		unsafe void OnError (string? p0);
	}
}
