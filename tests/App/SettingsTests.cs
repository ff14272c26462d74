using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using Microsoft.Extensions.DependencyInjection;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>SettingsPage, opened from the HUD's menu: the profile, its save, the settings tab, the linked accounts.</summary>
public class SettingsTests
{
	/// <summary>
	/// From the main menu to SettingsPage, once the page has shown the profile it fetches as it appears (which refills
	/// the name entry); the player's profile as the server keeps it.
	/// </summary>
	static PlayerProfile OpenSettings (AppSession app)
	{
		var menu = app.WaitForPage<MainMenuPage> ();
		// The menu fills its chest slots after its own profile refresh.
		app.WaitFor (_ => menu.Chests.Count == 3, "the menu's chest slots");
		var player = app.Server.Find (app.Services.GetRequiredService<GameState> ().CurrentPlayer!.Id)!;
		player.Losses = 1;
		app.Phone.Tap ("HamburgerButton");
		app.Phone.Tap ("تنظیمات");
		app.WaitForPage<SettingsPage> ();
		app.WaitForText ("lossesLabel 1");
		return player;
	}

	/// <summary>A new name and portrait are saved through api/player/profile; the menu shows the name.</summary>
	[Fact]
	public async Task SavingANewNameAndPortraitUpdatesTheProfileOnTheServer ()
	{
		await using var app = await AppSession.StartAsync ();
		var player = OpenSettings (app);
		app.WaitForText ($"playerTagLabel {player.UniqueTag}");

		app.Phone.Tap ("📷");
		app.Phone.TapItem ("avatarsCollectionView", 1);
		var portrait = Path.GetFileName (GameDataRegistry.Heroes [Enum.GetValues<HeroType> ().Where (GameDataRegistry.Heroes.ContainsKey).ElementAt (1)].PortraitImageSource);
		app.Phone.Type ("playerNameEntry", "Kourosh");
		app.Phone.Tap ("saveButton");

		app.WaitForPage<MainMenuPage> ();
		app.WaitForText ("UsernameLabel Kourosh");
		Assert.Equal ("Kourosh", player.Name);
		Assert.Equal (portrait, player.Avatar);
	}

	[Fact]
	public async Task NamesOutsideThreeToFifteenLettersOrWithSpacesAreRefusedAndNothingIsSent ()
	{
		await using var app = await AppSession.StartAsync ();
		var player = OpenSettings (app);
		var name = player.Name;

		app.Phone.Type ("playerNameEntry", "ab");
		app.Phone.Tap ("saveButton");
		app.WaitForText ("نام کاربری باید بین ۳ تا ۱۵ کاراکتر باشد.");
		app.Phone.Type ("playerNameEntry", "Kourosh Bozorg");
		app.Phone.Tap ("saveButton");
		app.WaitForText ("نام کاربری نباید شامل کاراکترهای خاص یا فاصله باشد.");

		Assert.IsType<SettingsPage> (app.Phone.Page);
		Assert.Equal (name, player.Name);
	}

	[Fact]
	public async Task TheSettingsTabTurnsMusicSoundAndHapticsOffAndTheyStayOffAfterARestart ()
	{
		await using var app = await AppSession.StartAsync ();
		OpenSettings (app);

		Assert.Null (app.Phone.Find ("MusicSwitch"));
		app.Phone.Tap ("TabSettings");
		app.WaitFor (p => p.Find ("MusicSwitch") is not null && p.Find ("saveButton") is null, "the settings tab");
		app.Phone.Tap ("MusicSwitch");
		app.Phone.Tap ("SoundSwitch");
		app.Phone.Tap ("HapticsSwitch");

		app.Restart ();
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("HamburgerButton");
		app.Phone.Tap ("تنظیمات");
		app.Phone.Tap ("TabSettings");
		app.WaitFor (p => p.Find ("MusicSwitch") is Switch { IsToggled: false } && p.Find ("SoundSwitch") is Switch { IsToggled: false }
			&& p.Find ("HapticsSwitch") is Switch { IsToggled: false }, "the three switches off");
	}

	/// <summary>The pencil starts Android's speech recognizer; its result comes back through MainActivity.</summary>
	[Fact]
	public async Task ThePencilDictatesTheNameIntoTheNameEntry ()
	{
		await using var app = await AppSession.StartAsync ();
		OpenSettings (app);

		app.Phone.Say ("داریوش");
		app.Phone.Tap ("✏️");

		app.WaitForText ("entry playerNameEntry \"داریوش\"");
		Assert.Equal ("داریوش", app.Services.GetRequiredService<GameState> ().CurrentPlayer!.Name);
	}

	/// <summary>Linking signs in at Ehrazkon and restarts the app on the linked account; signing out starts a new guest.</summary>
	[Fact]
	public async Task LinkingEhrazkonShowsTheLinkedAccountAndSigningOutStartsAsANewGuest ()
	{
		await using var app = await AppSession.StartAsync ();
		var player = OpenSettings (app);

		app.Phone.Tap ("btnEhrazkon");
		app.WaitForPage<SplashPage> ();
		app.WaitForPage<MainMenuPage> ();
		Assert.True (player.VerifiedByEhrazkon);
		app.Phone.Tap ("HamburgerButton");
		app.Phone.Tap ("تنظیمات");
		app.WaitForText ($"lblEhrazkonStatus متصل: {player.Mobile}");

		app.Phone.Tap ("btnDisconnectEhrazkon");
		app.Phone.Tap ("بله، خروج");
		app.WaitForPage<SplashPage> ();
		app.WaitForPage<MainMenuPage> ();
		var state = app.Services.GetRequiredService<GameState> ();
		Assert.NotEqual (player.Id, state.CurrentPlayer!.Id);
		Assert.NotEqual (player.Token, state.Token);
	}

	/// <summary>btnBazaar is disabled in the page's XAML, so a Bazaar account is linked on the server here.</summary>
	[Fact]
	public async Task ALinkedBazaarAccountShowsAndDisconnectingStartsAsANewGuest ()
	{
		await using var app = await AppSession.StartAsync ();
		var player = OpenSettings (app);
		app.Phone.Back ();
		player.BazaarAccountId = "bazaar-user";

		app.Phone.Tap ("HamburgerButton");
		app.Phone.Tap ("تنظیمات");
		app.WaitForText ("lblBazaarStatus متصل به بازار");
		app.Phone.Tap ("btnDisconnectBazaar");
		app.Phone.Tap ("بله، خروج");

		app.WaitForPage<SplashPage> ();
		app.WaitForPage<MainMenuPage> ();
		Assert.NotEqual (player.Id, app.Services.GetRequiredService<GameState> ().CurrentPlayer!.Id);
	}
}
