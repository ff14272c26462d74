// Stands in for the Android host's browser tab that WebAuthenticator opens, and for the sign-in service in it: the
// user signs in at once, and the service sends the browser to the callback address its start URL names (a query value
// that is an http(s) URL), with a fresh grant `code` and the `state` it was given. That callback is the game's server,
// whose redirects are followed by hand until one leads to the app's own callback scheme (ancientdomination://auth?...).
// The sign-in service's own host is never contacted.
using System.Web;
using Microsoft.Maui.Authentication;

namespace Microsoft.Maui.Host;

sealed class SignInBrowser : IWebAuthenticator
{
	public Task<WebAuthenticatorResult> AuthenticateAsync (WebAuthenticatorOptions options) => AuthenticateAsync (options, CancellationToken.None);

	public async Task<WebAuthenticatorResult> AuthenticateAsync (WebAuthenticatorOptions options, CancellationToken cancellationToken)
	{
		var start = options.Url ?? throw new ArgumentException ("No start URL.", nameof (options));
		MauiHost.Record ("sign-in", start.OriginalString);
		var query = HttpUtility.ParseQueryString (start.Query);
		var target = query.AllKeys.Select (k => query [k]).FirstOrDefault (v => Uri.TryCreate (v, UriKind.Absolute, out var u) && u.Scheme.StartsWith ("http"))
			?? throw new TaskCanceledException ("The sign-in page names no callback address.");
		var callback = new UriBuilder (target);
		var grant = "code=" + Guid.NewGuid ().ToString ("N") + (query ["state"] is { } state ? "&state=" + Uri.EscapeDataString (state) : "");
		callback.Query = callback.Query.Length > 1 ? callback.Query [1..] + "&" + grant : grant;

		using var http = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false });
		var uri = callback.Uri;
		for (int hop = 0; hop < 10; hop++) {
			using var response = await http.GetAsync (uri, cancellationToken);
			if (response.Headers.Location is not { } location)
				break;
			uri = location.IsAbsoluteUri ? location : new Uri (uri, location);
			if (uri.Scheme == options.CallbackUrl?.Scheme)
				return new WebAuthenticatorResult (uri, options.ResponseDecoder);
		}
		// The browser tab stays on a page that never returns to the app; the user closes it.
		throw new TaskCanceledException ("The sign-in did not return to the app.");
	}
}
