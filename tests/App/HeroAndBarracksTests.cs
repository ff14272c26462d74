using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Host;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>The city's headquarters, the hero page, and its barracks.</summary>
public class HeroAndBarracksTests
{
	/// <summary>With a token and the coins, the hero page upgrades the hero on the server.</summary>
	[Fact]
	public async Task TheHeroPageUpgradesAHeroWithItsTokenAndCoins ()
	{
		await using var app = await StartWithAsync (p => p.HeroTokens [HeroType.Cyrus] = 1);
		HubSteps.OpenBuilding<HeroSelectionPage> (app, 0.5, 0.2);
		var player = HubSteps.ServerPlayer (app);

		app.WaitForText ("UpgradeButton [⚔️ ارتقا به سطح 2 ( 5 🪙)]");
		app.Phone.Tap ("UpgradeButton");
		app.Phone.Tap ("ارتقا با 5 🪙");
		app.WaitForText ("ConfirmUpgradeButton [بستن]");
		Assert.Equal (2, player.HeroLevels [HeroType.Cyrus]);
		Assert.Equal ((45, 0), (player.Coins, player.HeroTokens [HeroType.Cyrus]));
		app.WaitForText ("HeroLevelLabel سطح 2");
	}

	/// <summary>Short of coins the page keeps the upgrade locked, and the server refuses it too.</summary>
	[Fact]
	public async Task AHeroUpgradeWithoutTheCoinsIsRefused ()
	{
		await using var app = await StartWithAsync (p => (p.HeroTokens [HeroType.Cyrus], p.Coins) = (1, 4));
		HubSteps.OpenBuilding<HeroSelectionPage> (app, 0.5, 0.2);
		var player = HubSteps.ServerPlayer (app);

		app.WaitForText ("UpgradeButton [🔒 ارتقا به سطح 2 ( 5 🪙)]");
		app.Phone.Tap ("UpgradeButton");
		app.WaitFor (p => p.Find ("ConfirmUpgradeButton") is null, "no upgrade modal");

		var api = app.Services.GetRequiredService<GameApiClient> ();
		Assert.False (await api.UpgradeHeroAsync (app.Services.GetRequiredService<GameState> ().Token, HeroType.Cyrus));
		Assert.Equal ((1, 4), (player.HeroLevels [HeroType.Cyrus], player.Coins));
	}

	/// <summary>A hero the player's level and coins allow is unlocked from its card and set as the default; rules and story open and back closes them.</summary>
	[Fact]
	public async Task AHeroIsUnlockedAndSetAsTheDefault ()
	{
		await using var app = await StartWithAsync (p => (p.TotalScore, p.Coins) = (100, 2500));
		HubSteps.OpenBuilding<HeroSelectionPage> (app, 0.5, 0.2);
		var player = HubSteps.ServerPlayer (app);

		app.Phone.Tap ("i", near: "SelectHeroButton");
		app.WaitFor (p => p.Find ("RulesModal") is not null, "the rules");
		app.Phone.Back ();
		app.WaitFor (p => p.Find ("RulesModal") is null, "the rules to close");
		app.Phone.Tap ("i", near: "HeroNameLabel");
		app.WaitFor (p => p.Find ("StoryModal") is not null, "the story");
		app.Phone.Back ();
		app.WaitFor (p => p.Find ("StoryModal") is null, "the story to close");
		Assert.IsType<HeroSelectionPage> (MauiHost.RunOnUiThread (() => app.Phone.Page));

		app.Phone.Tap ("🔓");
		app.WaitFor (_ => player.UnlockedHeroes.Contains (HeroType.Augustus), "Augustus unlocked on the server");
		Assert.Equal (500, player.Coins);
		app.WaitForText ("HeroNameLabel اوگوستوس");
		app.WaitForText ("SelectHeroButton [انتخاب به عنوان پیش‌فرض]");

		app.Phone.Tap ("SelectHeroButton");
		app.WaitForPage<MainHubPage> ();
		Assert.Equal ((HeroType.Augustus, FactionType.Rome), (player.HeroType, player.Faction));
	}

	/// <summary>A troop the player owns replaces one in the army, the split moves, and the army is saved on the server.</summary>
	[Fact]
	public async Task TheBarracksEquipsATroopChangesTheSplitAndSavesTheArmy ()
	{
		await using var app = await StartWithAsync (p => p.UnlockedTroops.Add ("cavalry"));
		HubSteps.OpenBuilding<BarracksPage> (app, 0.25, 0.6);
		var player = HubSteps.ServerPlayer (app);

		app.Phone.Tap ("سواره‌نظام");
		app.Phone.Tap ("تجهیز");
		app.Phone.Tap ("کماندار");
		app.Phone.Tap ("+", near: "34%");
		app.WaitForText ("35%");
		app.Phone.Tap ("ذخیره ارتش");
		app.WaitForPage<MainHubPage> ();
		Assert.Equal (["spearman:35", "cavalry:32", "swordsman:33"], player.ActiveTroops.Select (t => $"{t.TroopId}:{t.Percentage}"));
	}

	/// <summary>With its cards and the coins a troop is upgraded on the server; short of coins the barracks refuses.</summary>
	[Fact]
	public async Task TheBarracksUpgradesATroopAndRefusesWithoutTheCoins ()
	{
		await using var app = await StartWithAsync (p => (p.TroopCards ["spearman"], p.TroopCards ["archer"], p.Coins) = (2, 2, 60));
		HubSteps.OpenBuilding<BarracksPage> (app, 0.25, 0.6);
		var player = HubSteps.ServerPlayer (app);

		app.Phone.Tap ("ارتقا");
		app.Phone.Tap ("ارتقا با 50 🪙");
		app.WaitFor (_ => player.TroopLevels.GetValueOrDefault ("spearman") == 2, "the upgrade on the server");
		app.WaitForText ("سطح 2");
		Assert.Equal ((10, 0), (player.Coins, player.TroopCards ["spearman"]));

		app.Phone.Tap ("بستن");
		app.Phone.Tap ("کماندار");
		app.Phone.Tap ("ارتقا");
		app.Phone.Tap ("ارتقا با 50 🪙");
		app.WaitForText ("سکه کافی برای ارتقا این نیرو ندارید.");
		Assert.False (player.TroopLevels.ContainsKey ("archer"));
	}

	/// <summary>The guest's chest, opened on the menu, gives cards of a troop, with which the barracks upgrades it.</summary>
	[Fact]
	public async Task TheBarracksUpgradesATroopWithTheCardsFromAChest ()
	{
		// The guest's chest has been unlocking for an hour.
		await using var app = await StartWithAsync (p => (p.Chests [0].Status, p.Chests [0].UnlockStartTime) = (ChestStatus.Unlocking, DateTime.UtcNow.AddHours (-1)));
		var player = HubSteps.ServerPlayer (app);
		app.WaitForText ("باز کردن");
		app.Phone.Tap ("غنائم جنگی");
		app.WaitFor (_ => player.TroopCards.Count > 0, "troop cards from the chest");
		var (troop, cards) = player.TroopCards.Single ();
		var name = app.Server.Data.Troops [troop].FarsiName;
		bool shown = false;
		app.WaitFor (p => {
			shown |= p.Screen ().Contains ($"نشان {name}");
			if (p.Find ("RewardModalOverlay") is null)
				return true;
			p.Tap ("RewardModalOverlay");
			return false;
		}, "the reward modal to close");
		Assert.True (shown);

		// The one troop the cards let upgrade is marked.
		HubSteps.OpenBuilding<BarracksPage> (app, 0.25, 0.6);
		app.Phone.Tap ("⬆");
		app.Phone.Tap ("ارتقا");
		app.Phone.Tap ("ارتقا با 50 🪙");
		app.WaitFor (_ => player.TroopLevels.GetValueOrDefault (troop) == 2, "the upgrade on the server");
		Assert.Equal (cards - 2, player.TroopCards [troop]);
	}

	// The app starts; the player's server profile gets what it earned elsewhere, which the menu loads after a visit to the city.
	static async Task<AppSession> StartWithAsync (Action<PlayerProfile> earned)
	{
		var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var player = HubSteps.ServerPlayer (app);
		lock (player)
			earned (player);
		HubSteps.VisitCityAndReturn (app);
		return app;
	}
}
