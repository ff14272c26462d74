using Android.Runtime;

namespace Com.Miralia.Sdk.Plugins.Unity {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']"
	[global::Android.Runtime.Register ("com/miralia/sdk/plugins/unity/FullScreenAdCallback", "", "Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker")]
	#pragma warning disable 1591
	public interface IFullScreenAdCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onError' and count(parameter)=2 and parameter[1]/@type='java.lang.String' and parameter[2]/@type='java.lang.String']"
		[Register ("onError", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnError (string? p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onInterstitialAdClicked' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onInterstitialAdClicked", "(Ljava/lang/String;)V", "GetOnInterstitialAdClicked_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnInterstitialAdClicked (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onInterstitialAdClosed' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onInterstitialAdClosed", "(Ljava/lang/String;)V", "GetOnInterstitialAdClosed_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnInterstitialAdClosed (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onInterstitialAdLoaded' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onInterstitialAdLoaded", "(Ljava/lang/String;)V", "GetOnInterstitialAdLoaded_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnInterstitialAdLoaded (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onInterstitialAdShown' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onInterstitialAdShown", "(Ljava/lang/String;)V", "GetOnInterstitialAdShown_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnInterstitialAdShown (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onRewardedAdClicked' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onRewardedAdClicked", "(Ljava/lang/String;)V", "GetOnRewardedAdClicked_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnRewardedAdClicked (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onRewardedAdClosed' and count(parameter)=2 and parameter[1]/@type='java.lang.String' and parameter[2]/@type='boolean']"
		[Register ("onRewardedAdClosed", "(Ljava/lang/String;Z)V", "GetOnRewardedAdClosed_Ljava_lang_String_ZHandler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnRewardedAdClosed (string? p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onRewardedAdLoaded' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onRewardedAdLoaded", "(Ljava/lang/String;)V", "GetOnRewardedAdLoaded_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnRewardedAdLoaded (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.sdk.plugins.unity']/interface[@name='FullScreenAdCallback']/method[@name='onRewardedAdShown' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("onRewardedAdShown", "(Ljava/lang/String;)V", "GetOnRewardedAdShown_Ljava_lang_String_Handler:Com.Miralia.Sdk.Plugins.Unity.IFullScreenAdCallbackInvoker, DaltaLia")]
		unsafe void OnRewardedAdShown (string? p0);
	}
}
