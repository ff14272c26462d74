/*
 * Drives the running app through the main menu's HUD, its hamburger menu rows and the city hub,
 * checking that each tap reaches the expected page or opens the expected link. Each test starts
 * its own app session and waits for the main menu first. Pages are checked by waiting on the shown
 * page's type, and GoBackToMenu returns to the menu between steps, so each step starts from the
 * same page. Links are checked through MauiHost.Opened, whose entries the tests count and search.
 */
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Tests.Support;
using Microsoft.Maui.Host;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>The HUD on the main menu and the city hub.</summary>
public class HudAndCityTests
{
	/// <summary>Coins and gems open their shop sections, the profile and the menu's rows open their pages.</summary>
	[Fact]
	public async Task TheHudOpensTheShopSectionsAndTheMenusPages ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();

		// Each tuple names the HUD label, the shop section it should show, and the other section,
		// which must then be absent.
		foreach (var (resource, section, other) in new [] { ("CoinsLabel", "SectionCoins", "SectionGems"), ("GemsLabel", "SectionGems", "SectionCoins") }) {
			app.Phone.Tap (resource);
			app.WaitForPage<GameShopPage> ();
			app.WaitFor (p => p.Find (section) is not null && p.Find (other) is null, section);
			GoBackToMenu (app);
		}
		app.Phone.Tap ("UsernameLabel");
		app.WaitForPage<SettingsPage> ();
		GoBackToMenu (app);

		foreach (var (row, page) in new [] { ("تنظیمات", typeof (SettingsPage)), ("برترین‌ها", typeof (LeaderboardPage)),
			("مبارزات اخیر", typeof (PlayerHistoryPage)), ("راهنما", typeof (UserGuidePage)) }) {
			app.Phone.Tap ("HamburgerButton");
			app.Phone.Tap (row);
			app.WaitFor (p => p.Page?.GetType () == page, page.Name);
			GoBackToMenu (app);
		}
	}

	/// <summary>The group, support and store links ask first and open only when the player agrees.</summary>
	[Fact]
	public async Task TheHudsLinksOpenOnceConfirmed ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();

		// The count is taken before the support row so that closing its alert can be shown to open
		// nothing.
		var opened = MauiHost.Opened.Count;
		app.Phone.Tap ("HamburgerButton");
		app.Phone.Tap ("پشتیبانی");
		app.Phone.Tap ("بستن");
		app.WaitFor (p => p.Find ("بستن") is null, "the alert to close");
		Assert.Equal (opened, MauiHost.Opened.Count);

		// Each row's alert is accepted, and the entry expected is "open " followed by the link.
		foreach (var (row, accept, url) in new [] { ("دنبال کردن", "ورود به گروه", "https://ble.ir/join/examplegroup"),
			("پشتیبانی", "پشتیبانی در بله", "https://web.bale.ai/chat?uid=1000000000"),
			("آخرین تغییرات", "بررسی در بازار", "https://calvavex.ir/app/in.dratador.ancientdomination") }) {
			app.Phone.Tap ("HamburgerButton");
			app.Phone.Tap (row);
			app.Phone.Tap (accept);
			app.WaitFor (_ => MauiHost.Opened.Contains ("open " + url), url);
		}
	}

	/// <summary>A tap on the headquarters or the barracks opens it, a tap elsewhere nothing; enter battle opens matchmaking.</summary>
	[Fact]
	public async Task TheCityOpensTheBuildingTappedAndEntersBattle ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();

		HubSteps.OpenBuilding<HeroSelectionPage> (app, 0.5, 0.2);
		app.Phone.Back ();
		app.WaitForPage<MainHubPage> ();
		// The same fractions of the picture OpenBuilding uses: (0.5, 0.2) for the headquarters,
		// (0.25, 0.6) for the barracks.
		app.Phone.Tap ("BackgroundImage", 0.25, 0.6);
		app.WaitForPage<BarracksPage> ();
		app.Phone.Back ();
		app.WaitForPage<MainHubPage> ();

		// These two points hit no building, so the hub stays shown and its battle button can still
		// be tapped.
		app.Phone.Tap ("BackgroundImage", 0.8, 0.2);
		app.Phone.Tap ("BackgroundImage", 0.5, 0.9);
		app.Phone.Tap ("ورود به نبرد");
		app.WaitForPage<MatchmakingPage> ();
		// Skip(1) drops the stack's first entry; the rest must be the menu, the hub and
		// matchmaking, in that order.
		Assert.Equal ([typeof (MainMenuPage), typeof (MainHubPage), typeof (MatchmakingPage)],
			MauiHost.RunOnUiThread (() => Shell.Current.Navigation.NavigationStack.Skip (1).Select (p => p.GetType ()).ToList ()));
		app.Phone.Back ();
		app.WaitForPage<MainHubPage> ();
	}

	static void GoBackToMenu (AppSession app)
	{
		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();
	}
}
