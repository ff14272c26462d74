using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using Dratador.AncientDomination.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Host;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>The main menu: its chest slots and the tutorial advisor on it.</summary>
public class MainMenuTests
{
	/// <summary>The three slots come from api/chest/list; a tap on a locked chest starts its unlock.</summary>
	[Fact]
	public async Task TheMenuShowsTheThreeChestSlotsAndATapStartsAnUnlock ()
	{
		await using var app = await AppSession.StartAsync ();
		var menu = app.WaitForPage<MainMenuPage> ();
		app.WaitForText ("قفل");
		var player = HubSteps.ServerPlayer (app);
		// The profile the menu loads through my-profile is the guest login's player, under its token.
		Assert.Equal ((app.Services.GetRequiredService<GameState> ().Token, 1), (player.Token, app.Server.Players.Count));
		Assert.Equal (["غنائم جنگی", "", ""], MauiHost.RunOnUiThread (() => menu.Chests.Select (c => c.ChestName).ToList ()));
		Assert.Equal (2, app.Phone.Screen ().Split ('\n').Count (line => line.Trim () == "خالی"));

		app.Phone.Tap ("غنائم جنگی");
		app.WaitFor (_ => player.Chests.Single ().Status == ChestStatus.Unlocking, "the unlock on the server");
		app.WaitForText ("00:04:");
	}

	/// <summary>Back on the menu it shows the score's era; an unlocking chest is sped up with gems and a ready one claimed, each with the reward modal.</summary>
	[Fact]
	public async Task AnUnlockingChestIsSpedUpWithGemsAndAReadyOneIsClaimed ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		app.WaitForText ("قفل");
		var player = HubSteps.ServerPlayer (app);
		app.Phone.Tap ("غنائم جنگی");
		app.WaitForText ("00:04:");

		// Meanwhile the player won gems and score, and a chest that has finished unlocking lies in the next slot.
		lock (player) {
			player.Gems = 3;
			player.TotalScore = 2600;
			app.Server.AddChest (player, "chest_caravan_tribute")!.SlotIndex = 1;
		}
		HubSteps.VisitCityAndReturn (app);
		app.WaitForText ("EraNameLabel عصر یونان باستان");
		app.WaitForText ("ScoreLabel ۲۶۰۰");
		app.WaitForText ("GemsLabel ۳");

		// Five minutes left: one gem.
		app.Phone.Tap ("غنائم جنگی");
		app.WaitForText ("SpeedUpGemCostLabel 1");
		app.Phone.Tap ("تایید");
		TakeReward (app, "غنائم جنگی");
		Assert.Equal (2, player.Gems);
		Assert.DoesNotContain (player.Chests, c => c.ChestTemplateId == "chest_war_spoils");

		var coins = player.Coins;
		lock (player) {
			var chest = player.Chests.Single ();
			(chest.Status, chest.UnlockStartTime) = (ChestStatus.Unlocking, DateTime.UtcNow.AddHours (-1));
		}
		HubSteps.VisitCityAndReturn (app);
		app.WaitForText ("باز کردن");
		app.Phone.Tap ("خراج کاروان");
		TakeReward (app, "خراج کاروان");
		Assert.Empty (player.Chests);
		Assert.True (player.Coins > coins);
		app.WaitForText ($"CoinsLabel {SharedHudView.ToPersianNumbers (player.Coins.ToString ())}");
	}

	/// <summary>The client refuses a second unlock while one chest unlocks, and a speed-up the gems do not cover.</summary>
	[Fact]
	public async Task ASecondUnlockAndASpeedUpWithoutGemsAreRefused ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		app.WaitForText ("قفل");
		var player = HubSteps.ServerPlayer (app);
		lock (player)
			app.Server.AddChest (player, "chest_caravan_tribute");
		HubSteps.VisitCityAndReturn (app);
		app.WaitForText ("خراج کاروان");
		app.Phone.Tap ("غنائم جنگی");
		app.WaitForText ("00:04:");

		app.Phone.Tap ("خراج کاروان");
		app.WaitForText ("شما قبلاً یک صندوق در حال باز شدن یا آماده دریافت دارید.");
		Assert.Equal (ChestStatus.Locked, player.Chests.Single (c => c.ChestTemplateId == "chest_caravan_tribute").Status);

		app.Phone.Tap ("غنائم جنگی");
		app.WaitForText ("SpeedUpGemCostLabel 1");
		app.Phone.Tap ("تایید");
		app.WaitForText ("الماس کافی ندارید.");
		Assert.Equal (ChestStatus.Unlocking, player.Chests.Single (c => c.ChestTemplateId == "chest_war_spoils").Status);
	}

	/// <summary>The advisor shows the step, Next moves to the next dialogue, and a done step's reward is claimed.</summary>
	[Fact]
	public async Task TheAdvisorMovesToTheNextStepAndPaysADoneStepsReward ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		app.WaitForText ("TutorialTitleLabel خوش آمدید فرمانده");
		var player = HubSteps.ServerPlayer (app);

		app.Phone.Tap ("TutorialRewardButton");
		app.WaitForText ("TutorialTitleLabel سربازخانه");
		app.WaitFor (p => p.Find ("TutorialRewardButton") is null, "no button until the step is done");
		app.WaitFor (_ => player.CurrentTutorialStepId == 2, "step 2 on the server");

		// The step asks for a visit to the barracks.
		HubSteps.OpenBuilding<BarracksPage> (app, 0.25, 0.6);
		app.WaitFor (_ => player.IsTutorialRewardReady, "the step done on the server");
		app.Phone.Back ();
		app.WaitForPage<MainHubPage> ();
		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();
		app.WaitForText ("TutorialRewardButtonText دریافت جایزه");

		var coins = player.Coins;
		app.Phone.Tap ("TutorialRewardButton");
		TakeReward (app, "جایزه آموزش");
		Assert.Equal (coins + 20, player.Coins);
		app.WaitForText ("TutorialTitleLabel گنجینه");
		app.WaitForText ($"CoinsLabel {SharedHudView.ToPersianNumbers (player.Coins.ToString ())}");
	}

	// The reward modal names what was opened; each tap shows the next reward, the last closes it.
	static void TakeReward (AppSession app, string name)
	{
		app.WaitForText ($"RewardChestNameLabel {name}");
		app.WaitFor (p => {
			if (p.Find ("RewardModalOverlay") is null)
				return true;
			p.Tap ("RewardModalOverlay");
			return false;
		}, "the reward modal to close");
	}
}
