/*
 * Android activity that receives the browser redirect matching the custom scheme and host below
 * and hands it to MAUI's web authenticator to finish a pending sign-in.
 */
using Android.App;
using Android.Content.PM;

namespace Dratador.AncientDomination
{
    /// <summary>
    /// NoHistory keeps this redirect screen out of the back stack.
    /// </summary>
    [Activity(NoHistory = true,
              LaunchMode = LaunchMode.SingleTop,
              Exported = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
                  Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
                  DataScheme = "ancientdomination",
                  DataHost = "auth")]
    public class WebAuthenticationCallbackActivity : Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity
    {
    }
}
