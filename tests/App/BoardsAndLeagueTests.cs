/*
 * Drives the app through AppSession's phone (tap, type, scroll, back and waits on the screen)
 * against the in-process game server. Tests seed data straight into the server (profile scores,
 * history records, league clans, pending rewards), then check the screen's text order with InOrder
 * and the server's state after each action. OpenFromMenu reaches the HUD menu's screens from the
 * main menu.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using GameServer;
using Microsoft.Extensions.DependencyInjection;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>The HUD menu's leaderboard, battle history and guide, and the main menu's empire league.</summary>
public class BoardsAndLeagueTests
{
	/// <summary>
	/// Waiting for the main menu first ensures the hamburger button exists before it is tapped.
	/// </summary>
	static void OpenFromMenu (AppSession app, string item)
	{
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("HamburgerButton");
		app.Phone.Tap (item);
	}

	/// <summary>
	/// Takes the first index of each text and is true only if every text is found and the indices
	/// are already sorted. On "a b c", ("b","c") gives [2,4] and passes; ("c","b") gives [4,2] and
	/// fails.
	/// </summary>
	static bool InOrder (string screen, params string [] texts)
	{
		var at = texts.Select (t => screen.IndexOf (t, StringComparison.Ordinal)).ToList ();
		return at.All (i => i >= 0) && at.SequenceEqual (at.Order ());
	}

	/// <summary>The leaderboard ranks the server's players in its order; a row opens that player's profile.</summary>
	[Fact]
	public async Task TheLeaderboardShowsTheServersPlayersInOrderAndOpensTheirProfiles ()
	{
		await using var app = await AppSession.StartAsync ();
		var players = new List<PlayerProfile> ();
		// The scores give players[0]=500, players[1]=1500 and players[2]=900, so the expected
		// ranking is players[1], then players[2], then players[0].
		foreach (var score in new [] { 500, 1500, 900 }) {
			await using var other = await OtherPlayer.SignInAsync (app);
			other.Profile.TotalScore = score;
			players.Add (other.Profile);
		}
		OpenFromMenu (app, "برترین‌ها");

		app.WaitForPage<LeaderboardPage> ();
		// The app's own player must be listed after all three seeded players.
		app.WaitFor (p => InOrder (p.Screen (), "🥇", players [1].Name, "⭐ 1500", "🥈", players [2].Name, "⭐ 900", "🥉", players [0].Name, "⭐ 500",
			ClanTests.Me (app).Name), "the players by score");
		app.Phone.Tap (players [2].Name);
		app.WaitForPage<PlayerProfilePage> ();
		app.WaitForText ($"#{players [2].UniqueTag}");
	}

	/// <summary>The history shows a page of 20 battles, newest first, and the next page when the list is scrolled to its end.</summary>
	[Fact]
	public async Task TheBattleHistoryLoadsMoreWhenScrolledToItsEnd ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var rival = await OtherPlayer.SignInAsync (app);
		app.WaitForPage<MainMenuPage> ();
		var me = ClanTests.Me (app);
		// Day d is dated d−30 days ago, so day 25 ("Newest") is the latest. Wins fall on days 5,
		// 10, 15, 20 and 25. The first page of 20 (days 6–25) holds 4 of those wins.
		for (int day = 1; day <= 25; day++)
			app.Server.AddHistory (new PlayerHistoryRecord {
				PlayerId = me.Id, OpponentId = rival.Profile.Id, OpponentName = day == 25 ? "Newest" : rival.Profile.Name,
				Date = DateTime.UtcNow.AddDays (day - 30), IsWin = day % 5 == 0, TotalPoints = day
			});
		OpenFromMenu (app, "مبارزات اخیر");

		app.WaitForPage<PlayerHistoryPage> ();
		app.WaitForText ("TotalGamesLabel 20");
		app.WaitForText ("WinsLabel 4");
		Assert.True (InOrder (app.Phone.Screen (), "Newest", rival.Profile.Name));
		app.Phone.Scroll ("HistoryCollectionView");
		app.WaitForText ("TotalGamesLabel 25");
		// A second scroll at the end finds nothing more, so the count stays at 25.
		app.Phone.Scroll ("HistoryCollectionView");
		app.WaitForText ("TotalGamesLabel 25");

		app.Phone.Tap ("Newest");
		app.WaitForPage<PlayerProfilePage> ();
		app.WaitForText ($"#{rival.Profile.UniqueTag}");
	}

	[Fact]
	public async Task TheGuideListsEveryFactionWithItsHeroes ()
	{
		await using var app = await AppSession.StartAsync ();
		OpenFromMenu (app, "راهنما");

		app.WaitForPage<UserGuidePage> ();
		var screen = app.Phone.Screen ();
		// Each faction's Farsi name must come before the names of its own heroes, in registry
		// order.
		foreach (var faction in GameDataRegistry.Factions.Values)
			Assert.True (InOrder (screen, [faction.FarsiName, .. GameDataRegistry.Heroes.Values.Where (h => h.Faction == faction.Id).Select (h => h.Name)]), faction.FarsiName);
		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();
	}

	/// <summary>
	/// The league page shows this week's stage, its countdown and the top clans by medals with the player's
	/// own marked, and claims the reward the player's rank earned last week.
	/// </summary>
	[Fact]
	public async Task TheLeagueShowsTheTopClansByMedalsAndClaimsTheLeagueReward ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var a = await OtherPlayer.SignInAsync (app);
		await using var b = await OtherPlayer.SignInAsync (app);
		var league = app.Server.CurrentLeague ();
		// Medals go only into the league's clan list: 90 for a's clan and 40 for b's.
		foreach (var (other, name, medals) in new [] { (a, "Immortals", 90), (b, "Hermits", 40) }) {
			var id = await other.CreateClanAsync (name);
			league.Clans.Add (new LeagueClanInfo { ClanId = id, ClanName = name, TotalMedals = medals, MemberCount = 1 });
		}
		// The listed clan joined must be Hermits, and the next line checks this.
		ClanTests.JoinTheListedClan (app);
		var me = ClanTests.Me (app);
		Assert.Equal ("Hermits", app.Server.Clans [me.ClanId!].Name);
		(me.PendingLeagueRewardCoins, me.PendingLeagueRank) = (300, 2);
		int coins = me.Coins;
		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();

		app.Phone.Tap ("لیگ امپراتوری");
		app.WaitForPage<EmpireLeaguePage> ();
		app.WaitFor (p => InOrder (p.Screen (), "🥇", "Immortals", "🏅 ۹۰", "🥈", "Hermits", "عشيرتك", "🏅 ۴۰"), "the clans by medals");
		// The expected stage heading depends on the league's status when the test runs.
		app.WaitForText (league.Status == LeagueStatus.Active ? "نبردهای لیگ" : league.Status == LeagueStatus.Enrollment ? "ثبت‌نام لیگ" : "پایان لیگ");
		app.WaitForText ("ساعت تا پایان لیگ");
		app.WaitForText ("#۲");
		app.WaitForText ("۳۰۰");

		app.Phone.Tap ("استلم الجائزة");
		app.WaitForText ("پاداش لیگ دریافت شد.");
		// Claiming adds the 300 coins and clears the pending amount.
		Assert.Equal ((coins + 300, 0), (me.Coins, me.PendingLeagueRewardCoins));
		app.WaitFor (p => p.Find ("استلم الجائزة") is null, "the reward closed");
	}

	/// <summary>
	/// In a 42-second league week the app's clan enters the league from the league page, its player wins a match
	/// against an enrolled clan's player, which is a league match: a ticket and its medals. Once the week's results are out
	/// the league page shows the reward, claimed once.
	/// </summary>
	[Fact]
	public async Task ALeagueMatchBetweenEnrolledClansEarnsMedalsAndTheWeeksRewardIsClaimedOnce ()
	{
		// These server arguments shorten the league week to 42 seconds and set the bot wait to 30
		// seconds.
		await using var app = await AppSession.StartAsync (serverArgs: ["--LeagueWeekSeconds", "42", "--BotWaitSeconds", "30"]);
		await using var leader = await OtherPlayer.SignInAsync (app);
		var myClan = await leader.CreateClanAsync ("Immortals");
		ClanTests.JoinTheListedClan (app);
		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("لیگ امپراتوری");
		app.WaitForPage<EmpireLeaguePage> ();
		app.WaitForText ("ثبت‌نام لیگ");
		app.Phone.Tap ("العب الآن");
		app.WaitForPage<MainHubPage> ();

		await using var rival = await OtherPlayer.SignInAsync (app);
		var api = new GameApiClient (new HttpClient ());
		// The rival's clan is enrolled through the API; the app's clan was enrolled from the
		// league page.
		Assert.Equal ("Success", await api.JoinLeagueAsync (rival.Token, await rival.CreateClanAsync ("Hermits")));
		app.WaitFor (_ => app.Server.CurrentLeague ().Status == LeagueStatus.Active, "the league's battles");
		app.Phone.Tap ("ورود به نبرد");
		// The rival is matched against the app's player, who tapped to enter battle; the match
		// must count for the league.
		var game = (await api.FindMatchAsync (rival.Profile))!;
		Assert.True (game.IsLeagueMatch);
		app.WaitForPage<GameBoardPage> ();
		app.WaitForText ("TurnStatusLabel نوبت");
		// The rival surrenders, so the app's player wins the match.
		await api.SurrenderGameAsync (game.Id!, rival.Profile.Id);
		app.WaitFor (p => p.Find ("EndGameChestModalBtn") is not null, "the end-of-game chest");
		app.Phone.Tap ("EndGameChestModalBtn");
		app.WaitForPage<GameResultsPage> ();
		var record = app.Server.CurrentLeague ().Clans.Single (c => c.ClanId == myClan).PlayerRecords.Single ();
		Assert.True (record.MedalsEarned > 0);
		Assert.Equal (1, record.TicketsUsed);
		app.WaitForText ($"{record.MedalsEarned} مدال لیگ");

		// The week's results: the app's clan first of two.
		var me = ClanTests.Me (app);
		int coins = me.Coins;
		// Waits until 4/7 of the week after the league start: 42 s × 4 / 7 = 24 s. Math.Max keeps
		// the delay from going negative when that time has already passed.
		await Task.Delay (TimeSpan.FromMilliseconds (Math.Max (0, (app.Server.LeagueStart + app.Server.LeagueWeek * 4 / 7 - DateTime.UtcNow).TotalMilliseconds)));
		// The overlay is tapped only once its hint is visible.
		app.WaitFor (p => p.Find ("PostGameTapHint") is VisualElement { Opacity: > 0 }, "the overlay's tap hint");
		app.Phone.Tap ("PostGameRewardOverlay");
		app.Phone.Tap ("بازگشت به منو");
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("لیگ امپراتوری");
		app.WaitForText ("پایان لیگ");
		app.WaitForText ("#۱");
		app.Phone.Tap ("استلم الجائزة");
		app.WaitForText ("پاداش لیگ دریافت شد.");
		// First place of two pays 500 coins.
		Assert.Equal ((coins + 500, 0), (me.Coins, me.PendingLeagueRewardCoins));
		// A second claim through the API with the app's token is refused, and the coin total stays
		// unchanged.
		Assert.NotEqual ("Success", await app.Services.GetRequiredService<GameApiClient> ().ClaimLeagueRewardAsync (app.Services.GetRequiredService<GameState> ().Token));
		Assert.Equal (coins + 500, me.Coins);
	}
}
