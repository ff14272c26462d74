/*
 * Checks the app's route navigation and its start-up resource sync on the running app. The first
 * test pushes each route from the main menu and pops it again. It uses the navigation stack depth
 * to tell a pushed page from the menu beneath it. The second test compares downloaded files with
 * the server's manifest by SHA-256, then restarts the app to see which files are fetched again.
 */
using System.Net.Http.Json;
using System.Security.Cryptography;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.Tests.Support;
using Microsoft.Maui.Host;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>Navigation by route string (NavigationHelper on AppShell) and the start's resource sync.</summary>
public class RoutesAndResourcesTests
{
	/// <summary>Each route string the pages navigate by (MainMenuPage, HeroSelectionPage, FactionSelectionPage) and AppShell's two others.</summary>
	[Fact]
	public async Task NavigatingByEachRouteStringOpensItsPageAndBackReturns ()
	{
		await using var app = await AppSession.StartAsync ();
		var menu = app.WaitForPage<MainMenuPage> ();
		// The menu's stack depth is the baseline: each route must add exactly one page, and going
		// back must restore it.
		var depth = MauiHost.RunOnUiThread (() => menu.Navigation.NavigationStack.Count);

		foreach (var route in new [] { nameof (LeaderboardPage), nameof (PlayerHistoryPage), nameof (UserGuidePage), nameof (PlayerRoadmap),
			nameof (GameShopPage), nameof (ReferralPage), nameof (ClanPage), nameof (EmpireLeaguePage), "HeroSelectionPage", "MainMenuPage",
			"BarracksPage", "MainHubPage" }) {
			// The navigation task is not awaited; the WaitFor below polls until the page is on
			// screen.
			MauiHost.RunOnUiThread (() => { _ = NavigationHelper.GoToAsync (route); });
			// For the MainMenuPage route the type check would already hold for the original menu,
			// so only depth + 1 shows that a new page was pushed.
			app.WaitFor (p => p.Page?.GetType ().Name == route && p.Page.Navigation.NavigationStack.Count == depth + 1, route);
			MauiHost.RunOnUiThread (() => { _ = NavigationHelper.GoBackAsync (); });
			app.WaitFor (p => p.Page is MainMenuPage && p.Page.Navigation.NavigationStack.Count == depth, "back on the main menu from " + route);
		}
	}

	/// <summary>The start downloads each file of the server's manifest into its category folder; the next start fetches only a changed one.</summary>
	[Fact]
	public async Task TheStartDownloadsTheManifestsFilesAndNextTimeOnlyThoseWhoseHashDiffers ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var manifest = (await new HttpClient ().GetFromJsonAsync<ResourceManifestDto> (MauiProgram.ServerUrl + "api/resources/manifest"))!.Resources;
		string PathOf (ResourceItemDto item) => Path.Combine (app.DataFolder, "files", item.Category, item.FileName);
		string HashOf (ResourceItemDto item) => Convert.ToHexStringLower (SHA256.HashData (File.ReadAllBytes (PathOf (item))));

		Assert.Contains (manifest, i => i.Category == "Images");
		Assert.Contains (manifest, i => i.Category == "Sounds");
		Assert.All (manifest, i => Assert.Equal (i.Hash, HashOf (i)));

		var changed = manifest.First (i => i.Category == "Sounds");
		var kept = manifest.First (i => i.Category == "Images");
		// Overwriting the sound file makes its hash differ from the manifest, so the restart has
		// to download it again.
		File.WriteAllText (PathOf (changed), "an older version");
		var keptTime = new DateTime (2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		// The image keeps its content but gets a fixed old write time; if the restart rewrote the
		// file, that time would change.
		File.SetLastWriteTimeUtc (PathOf (kept), keptTime);
		app.Restart ();
		app.WaitForPage<MainMenuPage> ();

		Assert.Equal (changed.Hash, HashOf (changed));
		Assert.Equal (keptTime, File.GetLastWriteTimeUtc (PathOf (kept)));
	}
}
