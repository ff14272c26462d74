using System.Collections.Concurrent;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>
/// A second player on another phone: a guest of the same server using the client's own ClanApiService and
/// ClanSignalRService, hearing the clan chat.
/// </summary>
sealed class OtherPlayer : IAsyncDisposable
{
	public required string Token { get; init; }
	public required PlayerProfile Profile { get; init; }
	public ClanApiService Api { get; } = new (new HttpClient ());
	public ClanSignalRService Hub { get; } = new ();
	public ConcurrentQueue<ClanMessage> Heard { get; } = new ();

	public static async Task<OtherPlayer> SignInAsync (AppSession app)
	{
		var auth = (await new GameApiClient (new HttpClient ()).GuestLoginAsync ())!;
		var other = new OtherPlayer { Token = auth.Token, Profile = app.Server.Find (auth.Profile.Id)! };
		other.Hub.OnMessageReceived += other.Heard.Enqueue;
		return other;
	}

	/// <summary>Leads a new clan of that name and join setting and opens its chat.</summary>
	public async Task<string> CreateClanAsync (string name, ClanJoinSetting join = ClanJoinSetting.Open)
	{
		Profile.Gems += 50;
		var clan = await Api.CreateClanAsync (Token, new CreateClanDto { Name = name, Bio = "شعار " + name, JoinSetting = join, FlagIcon = "Lion" });
		await Hub.JoinClanGroupAsync (clan!.Id, Profile.Id);
		return clan.Id;
	}

	public ValueTask DisposeAsync () => Hub.DisposeAsync ();
}

/// <summary>The clan hall (ClanPage, from the main menu's "اتحاد"), with other players (OtherPlayer).</summary>
public class ClanTests
{
	internal static PlayerProfile Me (AppSession app) => app.Server.Find (app.Services.GetRequiredService<GameState> ().CurrentPlayer!.Id)!;

	static void OpenClanHall (AppSession app)
	{
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("اتحاد");
		app.WaitForPage<ClanPage> ();
	}

	/// <summary>Opens the clan hall and joins the first open clan listed (by score, then name).</summary>
	internal static void JoinTheListedClan (AppSession app)
	{
		OpenClanHall (app);
		app.WaitFor (p => p.Find ("درخواست عضویت") is not null, "a clan to join");
		app.Phone.Tap ("درخواست عضویت");
		app.WaitFor (p => p.Find ("گفتگو") is not null, "the clan's tabs");
	}

	/// <summary>A clan created through ClanApiService, joined by the app's player, chat through the clan hub.</summary>
	[Fact]
	public async Task APlayerJoinsAnOpenClanSeesItsMembersAndChatsWithTheLeader ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var leader = await OtherPlayer.SignInAsync (app);
		var clanId = await leader.CreateClanAsync ("Immortals");
		OpenClanHall (app);

		app.WaitForText ("Immortals");
		app.Phone.Tap ("درخواست عضویت");
		app.WaitForText ("شعار Immortals");
		Assert.Equal (clanId, Me (app).ClanId);
		Assert.Equal (2, app.Server.Clans [clanId].Members.Count);
		app.Phone.Tap ("اعضا");
		app.WaitFor (p => p.Screen ().Contains (leader.Profile.Name) && p.Screen ().Contains (Me (app).Name), "both members");

		app.Phone.Tap ("گفتگو");
		app.Phone.Type ("ChatEntry", "درود بر جاویدان");
		app.Phone.Tap ("ارسال");
		app.WaitFor (_ => leader.Heard.Any (m => m.Content == "درود بر جاویدان" && m.SenderId == Me (app).Id), "the leader to hear the message");
		app.WaitFor (p => p.Screen () is var s && s.Contains ("entry ChatEntry \"\"") && s.Contains ("درود بر جاویدان"), "the message in the chat");
		await leader.Hub.SendMessageAsync (clanId, leader.Profile.Name, "خوش آمدی");
		app.WaitForText ("خوش آمدی");
	}

	/// <summary>
	/// The network drops the clan hub's connections: both phones reconnect on their own, join the clan's group again
	/// (new connection ids), and a message the leader sends then reaches the app's chat.
	/// </summary>
	[Fact]
	public async Task AfterTheNetworkDropsTheClanChatReconnectsIntoTheClan ()
	{
		await using var app = await AppSession.StartAsync (serverUp: false);
		var drop = new CancellationTokenSource ();
		await app.StartServerAsync (server => server.Use (async (context, next) => {
			// The hub's own connection (a GET /clanhub, upgraded to a WebSocket) is cut.
			using var dropped = context.Request.Path == "/clanhub" && HttpMethods.IsGet (context.Request.Method) ? drop.Token.Register (context.Abort) : default;
			await next (context);
		}));
		await using var leader = await OtherPlayer.SignInAsync (app);
		var clanId = await leader.CreateClanAsync ("Immortals");
		JoinTheListedClan (app);
		app.Phone.Tap ("گفتگو");
		var chat = app.ServerServices.GetRequiredService<GameServer.ClanChat> ();
		app.WaitFor (_ => chat.Online (clanId).Count == 2, "both members online");
		var before = chat.Connections.Keys.ToList ();

		var dropping = drop;
		drop = new CancellationTokenSource ();
		dropping.Cancel ();
		app.WaitFor (_ => chat.Online (clanId).Count == 2 && !chat.Connections.Keys.Intersect (before).Any (), "both back in the clan's group");
		await leader.Hub.SendMessageAsync (clanId, leader.Profile.Name, "هنوز اینجایی؟");
		app.WaitForText ("هنوز اینجایی؟");
	}

	/// <summary>The leader asks for coins in the chat; the app's player donates and the coins move.</summary>
	[Fact]
	public async Task DonatingToAClanMatesCoinRequestMovesTenCoins ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var leader = await OtherPlayer.SignInAsync (app);
		var clanId = await leader.CreateClanAsync ("Immortals");
		JoinTheListedClan (app);
		var me = Me (app);
		(int myCoins, int leaderCoins) = (me.Coins, leader.Profile.Coins);
		app.Phone.Tap ("گفتگو");

		await leader.Hub.RequestCoinsAsync (clanId, leader.Profile.Id, leader.Profile.Name, 30);
		app.WaitForText ("0 / 30 سکه اهدا شده");
		app.Phone.Tap ("اهدا سکه");

		app.WaitForText ("10 / 30 سکه اهدا شده");
		Assert.Equal (myCoins - 10, me.Coins);
		Assert.Equal (leaderCoins + 10, leader.Profile.Coins);
	}

	/// <summary>Without 50 gems the client refuses; with them the clan is made, led by the player, then edited and deleted.</summary>
	[Fact]
	public async Task APlayerWithFiftyGemsCreatesAClanThenEditsAndDeletesIt ()
	{
		await using var app = await AppSession.StartAsync ();
		OpenClanHall (app);
		app.Phone.Tap ("ساخت طایفه");
		app.WaitForPage<CreateClanPage> ();
		app.Phone.Type ("ClanNameEntry", "Lions");
		app.Phone.Tap ("ساخت اتحاد (۵۰ 💎)");
		app.WaitForText ("الماس کافی برای ساخت اتحاد ندارید. ۵۰ الماس نیاز است.");
		Assert.Empty (app.Server.Clans);

		var me = Me (app);
		me.Gems = 70;
		app.Phone.Back ();
		app.Phone.Back ();
		app.WaitForText ("GemsLabel ۷۰");
		OpenClanHall (app);
		app.Phone.Tap ("ساخت طایفه");
		app.Phone.Type ("ClanNameEntry", "Lions");
		app.Phone.Tap ("با تایید");
		app.Phone.Tap ("ساخت اتحاد (۵۰ 💎)");
		app.WaitForPage<ClanPage> ();
		app.WaitForText ("👥 1 نفر");
		var clan = Assert.Single (app.Server.Clans.Values);
		Assert.Equal (("Lions", me.Id, ClanJoinSetting.InviteOnly, 20), (clan.Name, clan.LeaderId, clan.JoinSetting, me.Gems));

		app.Phone.Tap ("ویرایش");
		app.Phone.Type ("معرفی", "شیران پارس");
		app.Phone.Tap ("ذخیره");
		app.WaitFor (p => p.Find ("ذخیره") is null && p.Screen ().Contains ("شیران پارس"), "the saved motto");
		Assert.Equal ("شیران پارس", clan.Bio);

		app.Phone.Tap ("حذف طایفه");
		app.WaitForText ("اتحاد با موفقیت حذف شد");
		Assert.Empty (app.Server.Clans);
		Assert.Null (me.ClanId);
	}

	/// <summary>A request-only clan's join request is accepted by its leader, who then promotes and kicks the member.</summary>
	[Fact]
	public async Task TheLeaderAcceptsAJoinRequestPromotesTheNewMemberAndKicksThem ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var applicant = await OtherPlayer.SignInAsync (app);
		app.WaitForPage<MainMenuPage> ();
		var me = Me (app);
		me.Gems = 50;
		var clan = await new ClanApiService (new HttpClient ()).CreateClanAsync (me.Token, new CreateClanDto { Name = "Sentinels", JoinSetting = ClanJoinSetting.InviteOnly });
		Assert.True (await applicant.Api.JoinClanAsync (applicant.Token, clan!.Id));
		Assert.Null (applicant.Profile.ClanId);
		// The player opens the app again, now leading the clan.
		app.Restart ();
		OpenClanHall (app);

		app.WaitFor (p => p.Find ("اعضا") is not null, "the clan's tabs");
		app.Phone.Tap ("اعضا");
		app.WaitForText (applicant.Profile.Name);
		app.Phone.Tap ("✔ تایید");
		app.WaitForText ("👥 2 نفر");
		Assert.Equal (clan.Id, applicant.Profile.ClanId);
		app.Phone.Tap ("اعضا");

		app.Phone.Tap ("تغییر مقام");
		app.Phone.Tap ("فرمانده");
		app.WaitForText ("مقام با موفقیت تغییر کرد");
		Assert.Equal (ClanRole.CoLeader, app.Server.Clans [clan.Id].Members.Single (m => m.UserId == applicant.Profile.Id).Role);

		app.Phone.Tap ("اعضا");
		app.Phone.Tap ("اخراج");
		app.Phone.Tap ("بله");
		app.WaitForText ("عضو با موفقیت اخراج شد");
		Assert.Null (applicant.Profile.ClanId);
		Assert.Single (app.Server.Clans [clan.Id].Members);
	}

	/// <summary>The search filters by join setting and name, opens a clan's profile, and asks to join a request-only clan; the request is cancelled.</summary>
	[Fact]
	public async Task TheSearchFiltersClansAndAJoinRequestCanBeCancelled ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var a = await OtherPlayer.SignInAsync (app);
		await using var b = await OtherPlayer.SignInAsync (app);
		await using var c = await OtherPlayer.SignInAsync (app);
		await a.CreateClanAsync ("Riders");
		await b.CreateClanAsync ("Hermits", ClanJoinSetting.Closed);
		var sentinels = await c.CreateClanAsync ("Sentinels", ClanJoinSetting.InviteOnly);
		OpenClanHall (app);

		app.WaitForText ("Sentinels");
		app.Phone.Tap ("بسته");
		app.WaitFor (p => p.Screen () is var s && s.Contains ("Hermits") && !s.Contains ("Riders") && !s.Contains ("Sentinels"), "only the closed clan");
		app.Phone.Tap ("همه");
		app.Phone.Type ("SearchEntry", "Senti");
		app.Phone.Tap ("جستجو");
		app.WaitFor (p => p.Screen () is var s && s.Contains ("Sentinels") && !s.Contains ("Hermits"), "the clan searched for");

		app.Phone.Tap ("Sentinels");
		app.WaitForPage<ClanProfilePage> ();
		app.WaitForText ("شعار Sentinels");
		app.Phone.Back ();
		app.WaitForPage<ClanPage> ();

		app.Phone.Tap ("درخواست عضویت");
		app.WaitForText ("لغو درخواست");
		Assert.Single (app.Server.Clans [sentinels].JoinRequests);
		app.Phone.Tap ("لغو درخواست");
		app.WaitFor (p => p.Find ("لغو درخواست") is null, "the request gone");
		Assert.Empty (app.Server.Clans [sentinels].JoinRequests);
		Assert.Null (Me (app).ClanId);
	}

	/// <summary>A member's card opens the player's profile; leaving the clan takes the player out of it.</summary>
	[Fact]
	public async Task AMembersProfileOpensFromTheirCardAndLeavingTheClanEmptiesTheSeat ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var leader = await OtherPlayer.SignInAsync (app);
		var clanId = await leader.CreateClanAsync ("Immortals");
		JoinTheListedClan (app);

		app.Phone.Tap ("اعضا");
		app.Phone.Tap (leader.Profile.Name);
		app.WaitForPage<PlayerProfilePage> ();
		app.WaitForText ($"#{leader.Profile.UniqueTag}");
		app.Phone.Back ();

		app.WaitForPage<ClanPage> ();
		app.Phone.Tap ("طایفه");
		app.Phone.Tap ("ترک طایفه");
		app.WaitForText ("اتحاد را ترک کردید");
		Assert.Null (Me (app).ClanId);
		Assert.Single (app.Server.Clans [clanId].Members);
	}

	/// <summary>A group battle asked in the chat and accepted by a clan mate opens the match on the board.</summary>
	[Fact]
	public async Task AGroupBattleAcceptedByAClanMateOpensTheBoard ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var mate = await OtherPlayer.SignInAsync (app);
		var clanId = await mate.CreateClanAsync ("Immortals");
		JoinTheListedClan (app);

		app.Phone.Tap ("گفتگو");
		app.Phone.Tap ("نبرد گروهی");
		app.WaitFor (_ => mate.Heard.Any (m => m.Type == ClanMessageType.BattleRequest), "the battle request in the chat");
		var request = mate.Heard.Single (m => m.Type == ClanMessageType.BattleRequest);
		await mate.Hub.AcceptBattleAsync (clanId, request.Id, request.SenderId, mate.Profile.Id);

		app.WaitForPage<GameBoardPage> ();
	}

	/// <summary>A friendly challenge to an online clan mate who accepts opens the match on the board.</summary>
	[Fact]
	public async Task AFriendlyChallengeAcceptedByAnOnlineMemberOpensTheBoard ()
	{
		await using var app = await AppSession.StartAsync ();
		await using var mate = await OtherPlayer.SignInAsync (app);
		var clanId = await mate.CreateClanAsync ("Immortals");
		mate.Hub.OnReceiveChallenge += (challengerId, _) => mate.Hub.RespondChallengeAsync (challengerId, mate.Profile.Id, true);
		JoinTheListedClan (app);

		app.Phone.Tap ("اعضا");
		app.Phone.Tap ("مبارزه");

		app.WaitForPage<GameBoardPage> ();
	}
}
