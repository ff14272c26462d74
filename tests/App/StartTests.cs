using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using Dratador.AncientDomination.Views;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Host;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>The app's start as the Android host runs it: MainApplication, MainActivity, AppShell's SplashPage.</summary>
public class StartTests
{
	[Fact]
	public async Task SplashRunsItsStartUpAndLandsOnTheMainMenuWithThePlayersNameAndCoins ()
	{
		await using var app = await AppSession.StartAsync ();

		app.WaitForPage<MainMenuPage> ();
		var state = app.Services.GetRequiredService<GameState> ();
		var player = state.CurrentPlayer!;
		app.WaitForText ($"UsernameLabel {player.Name}");
		app.WaitForText ($"CoinsLabel {SharedHudView.ToPersianNumbers (player.Coins.ToString ())}");
		Assert.False (string.IsNullOrEmpty (state.Token));
		Assert.NotEmpty (state.CachedProgressionLevels);
		Assert.NotEmpty (Directory.GetFiles (Path.Combine (app.DataFolder, "files"), "*", SearchOption.AllDirectories));
		Assert.Contains (state.Token!, File.ReadAllText (Path.Combine (app.DataFolder, "shared_prefs", "preferences.json")));
	}

	[Fact]
	public async Task WithTheServerDownSplashOffersRetryWhichReachesTheMenuOnceTheServerIsUp ()
	{
		await using var app = await AppSession.StartAsync (serverUp: false);

		// Three automatic retries 4 s apart come first.
		app.WaitFor (p => p.Find ("RetryButton") is not null, "the retry button", TimeSpan.FromSeconds (30));
		app.WaitForText ("ارتباط با سرور برقرار نشد");
		Assert.IsType<SplashPage> (app.Phone.Page);

		await app.StartServerAsync ();
		app.Phone.Tap ("RetryButton");
		app.WaitForPage<MainMenuPage> ();
	}

	/// <summary>A guest login the server refuses is retried as a failed step, not passed with no player; the menu opens
	/// once it goes through.</summary>
	[Fact]
	public async Task AGuestLoginTheServerRefusesIsRetriedAndTheMenuOpensOnceItGoesThrough ()
	{
		await using var app = await AppSession.StartAsync (serverUp: false);
		var refuse = true;
		await app.StartServerAsync (server => server.Use ((context, next) => {
			if (!refuse || context.Request.Path != "/api/auth/guest-login")
				return next (context);
			context.Response.StatusCode = StatusCodes.Status500InternalServerError;
			return Task.CompletedTask;
		}));

		app.WaitForText ("در حال ساخت حساب مهمان");
		app.WaitForText ("ارتباط با سرور برقرار نشد");
		Assert.IsType<SplashPage> (app.Phone.Page);
		refuse = false;
		app.WaitForPage<MainMenuPage> ();
		Assert.NotNull (app.Services.GetRequiredService<GameState> ().CurrentPlayer);
	}

	/// <summary>GameResultsPage is left out: its view model is the finished game's, which GameBoardPage
	/// hands on when it opens the page; no service holds one.</summary>
	[Fact]
	public async Task EveryPageMauiProgramRegistersResolvesFromTheStartedApp ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();

		var registered = app.Services.GetRequiredService<IServiceProviderIsService> ();
		var pages = typeof (MauiProgram).Assembly.GetTypes ()
			.Where (t => t.IsSubclassOf (typeof (Page)) && registered.IsService (t) && t != typeof (GameResultsPage)).ToList ();
		Assert.Equal (19, pages.Count);
		foreach (var page in pages)
			Assert.IsType (page, MauiHost.RunOnUiThread (() => app.Services.GetRequiredService (page)));
	}
}
