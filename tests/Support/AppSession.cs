using System.Net;
using System.Net.Sockets;
using AndroidHost;
using GameServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Host;

namespace Dratador.AncientDomination.Tests.Support;

/// <summary>
/// The app started as the Android host starts it (MainApplication, then MainActivity) against the game server stand-in
/// on a free loopback port, with a fresh data folder; the host's finger and screen; waits that poll. Dispose ends the
/// app, stops the server and removes the data folder, so the next test starts anew in the same process.
/// </summary>
public sealed class AppSession : IAsyncDisposable
{
	static readonly TimeSpan Timeout = TimeSpan.FromSeconds (15);

	readonly string url;
	WebApplication? server;

	AppSession (string url) => this.url = url;

	public Phone Phone { get; private set; } = null!;
	public string DataFolder { get; } = Directory.CreateTempSubdirectory ("ad-app-").FullName;

	/// <summary>The app's services (its MauiApp's).</summary>
	public IServiceProvider Services => IPlatformApplication.Current!.Services;

	/// <summary>The server's services (e.g. its ServerState).</summary>
	public IServiceProvider ServerServices => server!.Services;

	/// <summary>Starts the server (unless <paramref name="serverUp"/> is false; with extra config args) and the app.</summary>
	public static async Task<AppSession> StartAsync (bool serverUp = true, params string[] serverArgs)
	{
		var listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		var port = ((IPEndPoint) listener.LocalEndpoint).Port;
		listener.Stop ();
		var session = new AppSession ($"http://127.0.0.1:{port}");
		if (serverUp)
			await session.StartServerAsync (serverArgs);
		session.Phone = Phone.Start (session.url + "/", session.DataFolder);
		return session;
	}

	/// <summary>The server's store (players, clans, leagues): other players are made and results read here.</summary>
	public ServerState Server => ServerServices.GetRequiredService<ServerState> ();

	/// <summary>The app ends and starts again on the same data folder.</summary>
	public void Restart ()
	{
		Phone.Stop ();
		Phone = Phone.Start (url + "/", DataFolder);
	}

	/// <summary>Starts the server on the session's port.</summary>
	public Task StartServerAsync (params string[] args) => StartServerAsync (_ => { }, args);

	/// <summary>Starts the server on the session's port after <paramref name="configure"/> adds to it (e.g. a middleware).</summary>
	public async Task StartServerAsync (Action<WebApplication> configure, params string[] args)
	{
		server = GameServerHost.Build (["--urls", url, "--Logging:LogLevel:Default", "Warning", .. args]);
		configure (server);
		await server.StartAsync ();
	}

	/// <summary>Polls the condition on the UI thread until it holds; fails with the screen when it does not in time.</summary>
	public void WaitFor (Func<Phone, bool> condition, string what, TimeSpan? timeout = null)
		=> Assert.True (Phone.WaitFor (condition, timeout ?? Timeout), $"Waited in vain for {what}. Screen:\n{Phone.Screen ()}");

	/// <summary>Waits until a page of that type is on screen and returns it.</summary>
	public TPage WaitForPage<TPage> () where TPage : Page
	{
		WaitFor (p => p.Page is TPage, typeof (TPage).Name);
		return (TPage) Phone.Page!;
	}

	/// <summary>Waits until the text is on screen (a label, button or alert).</summary>
	public void WaitForText (string text) => WaitFor (p => p.Screen ().Contains (text), $"'{text}'");

	public async ValueTask DisposeAsync ()
	{
		Phone?.Stop ();
		if (server is not null)
			await server.DisposeAsync ();
		try {
			Directory.Delete (DataFolder, true);
		} catch (IOException) {
		}
	}
}
