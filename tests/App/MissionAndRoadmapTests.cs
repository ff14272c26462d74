/*
 * Drives missions, the roadmap and chest claims through the app against the test server, and reads
 * the results off the server's PlayerProfile that Me returns. Some steps set that profile directly
 * (task progress, score, gems, clan, unlock start) to reach a state quickly. The UI or
 * GameApiClient then shows how client and server respond. The balance checks start from a new
 * guest's 50 coins and no gems.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Tests.Support;
using GameServer;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Host;
using static Dratador.AncientDomination.Tests.App.ShopTests;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>Missions (MissionPage), the roadmap (PlayerRoadmap) and the chests their rewards rest on.</summary>
public class MissionAndRoadmapTests
{
	[Fact]
	public async Task AMissionFinishedByVisitingTheShopAndOpeningAChestIsClaimedOnce ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var me = Me (app);
		var server = app.Server;

		app.Phone.Tap ("ماموریت‌ها");
		app.WaitForPage<MissionPage> ();
		app.WaitForText ("گام نخست");
		app.WaitForText ("سر زدن به بازار");
		// Before both tasks are done, the mission page shows no claim button.
		Assert.Null (MauiHost.RunOnUiThread (() => app.Phone.Find ("دریافت جایزه")));

		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("فروشگاه");
		app.WaitForPage<GameShopPage> ();
		// The menu reports the visit without waiting for it.
		app.WaitFor (_ => me.CurrentMissionProgress.Any (t => t.ActionType == MissionActionType.OpenShop && t.IsCompleted), "the shop visit on the server");
		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();
		// The chest-opening task is marked done on the server directly, so no chest has to be
		// opened through the UI.
		server.Progress (me, MissionActionType.OpenChest);
		app.Phone.Tap ("ماموریت‌ها");
		app.WaitFor (p => p.Find ("دریافت جایزه") is not null, "the claim button");
		app.Phone.Tap ("دریافت جایزه");
		TapThroughRewardModal (app, "۵۰ سکه");
		app.WaitForText ("انجام یک نبرد");
		// The first mission pays 50 coins and 5 gems: 50 + 50 = 100 coins, 0 + 5 = 5 gems, and the
		// sequence moves from 1 to 2.
		Assert.Equal ((100, 5, 2), (me.Coins, me.Gems, me.CurrentMissionSequence));

		var api = app.Services.GetRequiredService<GameApiClient> ();
		// A second claim through the API returns null and leaves coins and sequence unchanged, so
		// the reward is paid once.
		Assert.Null (await api.ClaimMissionRewardAsync (Token (app)));
		Assert.Equal ((100, 2), (me.Coins, me.CurrentMissionSequence));
	}

	[Fact]
	public async Task AJoinAllianceTaskIsVerifiedOnlyOnceThePlayerIsInAClan ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var me = Me (app);
		// Jumping to sequence 3 with no recorded progress puts the join-alliance task on the
		// mission page.
		lock (me)
			(me.CurrentMissionSequence, me.CurrentMissionProgress) = (3, []);

		app.Phone.Tap ("ماموریت‌ها");
		app.WaitForText ("پیوستن به قبیله");
		app.Phone.Tap ("بررسی");
		app.WaitForText ("شما هنوز این مرحله را تکمیل نکرده‌اید.");

		// Only the clan id changes between the two verify taps, so it alone turns the refusal into
		// a completed task.
		me.ClanId = "clan-of-test";
		app.Phone.Tap ("بررسی");
		app.WaitFor (p => p.Find ("بررسی") is null, "the verified task");
		Assert.True (me.CurrentMissionProgress.Single (t => t.ActionType == MissionActionType.JoinAlliance).IsCompleted);
	}

	/// <summary>A chest's claim is refused until its unlock time is up, then adds its coins.</summary>
	[Fact]
	public async Task AChestIsClaimedOnlyOnceItsUnlockTimeIsUpAndAddsItsCoins ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var me = Me (app);
		var api = app.Services.GetRequiredService<GameApiClient> ();

		var chest = Assert.Single (await api.GetChestsAsync (Token (app)));
		Assert.Equal (ChestStatus.Unlocking, (await api.StartUnlockChestAsync (Token (app), chest.Id!))!.Status);
		Assert.Null (await api.ClaimChestRewardAsync (Token (app), chest.Id!));

		// Moving the start back by the template's UnlockTime makes the unlock due at once, so the
		// test does not have to wait for it.
		me.Chests.Single ().UnlockStartTime -= GameDataRegistry.Chests [chest.ChestTemplateId].UnlockTime;
		var reward = System.Text.Json.JsonDocument.Parse ((await api.ClaimChestRewardAsync (Token (app), chest.Id!))!);
		int coins = reward.RootElement.GetProperty ("coins").GetInt32 ();
		// The chest's coins lie between 10 and 30 and are added to the starting 50; for 17 coins
		// the balance is 67.
		Assert.InRange (coins, 10, 30);
		Assert.Equal (50 + coins, me.Coins);
		Assert.Empty (await api.GetChestsAsync (Token (app)));
	}

	[Fact]
	public async Task TheRoadmapClaimsAFreeRewardThenEverythingTheRisenScoreReaches ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var me = Me (app);

		app.Phone.Tap ("EraNameLabel");
		app.WaitForText ("50 سکه");
		app.Phone.Tap ("50 سکه");
		app.WaitForText ("جایزه دریافت شد.");
		app.Phone.Tap ("تایید");
		Assert.Equal (100, me.Coins);
		Assert.Equal ([1], me.ClaimedProgressionLevels);

		// A score of 400 reaches two more levels, and claim-all pays both: together they leave 7
		// gems and a second chest beside the starting one.
		me.TotalScore = 400;
		app.WaitForText ("[دریافت همه]");
		app.Phone.Tap ("دریافت همه");
		app.WaitForText ("2 جایزه دریافت شد.");
		app.Phone.Tap ("عالی");
		Assert.Equal ([1, 2, 3], me.ClaimedProgressionLevels);
		Assert.Equal ((7, 2), (me.Gems, me.Chests.Count));
	}

	[Fact]
	public async Task APremiumRewardWantsTheVipPassWhichTheShopSellsForGems ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var me = Me (app);
		var api = app.Services.GetRequiredService<GameApiClient> ();

		app.Phone.Tap ("EraNameLabel");
		app.WaitForText ("12 الماس");
		app.Phone.Tap ("12 الماس");
		app.WaitForText ("برای دریافت این جایزه نیاز به نشان فاتحان دارید. آیا می‌خواهید نشان فاتحان را فعال کنید؟");
		// The server refuses a premium claim without the pass, too.
		Assert.False ((await api.ClaimPremiumProgressionRewardAsync (Token (app), 1))!.Success);
		// The prompt's accept opens the shop as the roadmap's own activate button does (GoToShopCommand), tapped here.
		app.Phone.Tap ("بستن");
		app.Phone.Tap ("فعال‌سازی");
		app.WaitForPage<GameShopPage> ();
		// With 0 gems the 250-gem pass is refused and the app offers the gem section, which is
		// declined here.
		app.Phone.Tap ("خرید با 250 💎");
		app.WaitForText ("الماس کافی برای خرید نشان فاتحان ندارید. به بخش الماس‌ها بروید؟");
		app.Phone.Tap ("خیر");

		// Exactly the pass's price, so a successful purchase leaves 250 - 250 = 0 gems.
		me.Gems = 250;
		app.Phone.Back ();
		app.WaitForText ("12 الماس");
		app.Phone.Tap ("فعال‌سازی");
		app.WaitForPage<GameShopPage> ();
		app.Phone.Tap ("خرید با 250 💎");
		app.WaitForText ("شما با موفقت نشان فاتحان رو خریدید");
		app.Phone.Tap ("عالی");
		app.WaitForText ("اعتبار تا:");
		Assert.True (me.HasVipPass);
		Assert.Equal (0, me.Gems);

		app.Phone.Back ();
		app.WaitForText ("12 الماس");
		// With the pass, the same premium reward now pays its 12 gems and level 1 is recorded as
		// claimed.
		app.Phone.Tap ("12 الماس");
		app.WaitForText ("پاداش ویژه با موفقیت دریافت شد.");
		Assert.Equal (12, me.Gems);
		Assert.Equal ([1], me.ClaimedPremiumProgressionLevels);
	}
}
