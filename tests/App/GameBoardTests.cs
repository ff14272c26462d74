using System.Reflection;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Host;
using SkiaSharp;
using SkiaSharp.Views.Maui.Controls;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>The board of a match, against the server's bot or another player.</summary>
public class GameBoardTests
{
	/// <summary>
	/// The board opened by matchmaking (its own constructor) draws the map;
	/// the player selects a capital and its weaker neutral neighbour by touch and attacks with the sheet's
	/// sliders; the hub's GameStateUpdated shows the province taken, then the bot's move gives the turn back.
	/// </summary>
	[Fact]
	public async Task AnAttackOnAWeakerNeighbourTakesItAndTheTurnComesBackAfterTheBotsMove ()
	{
		await using var app = await MatchTests.StartAsync ();
		MatchTests.EnterBattle (app);
		var game = MatchTests.FindBotMatch (app, out var board);
		var capital = game.Provinces.Single (p => p.IsCapital && p.Faction == Faction.Player1);
		var target = game.Provinces.Single (p => capital.NeighborIds.Contains (p.Id) && p.Faction == Faction.Neutral);
		app.WaitForText ("TurnStatusLabel نوبت شما");
		app.WaitForText ("BlueProvincesLabel 4");
		app.WaitFor (_ => !Field<bool> (board, "_isCameraAnimating"), "the camera's intro");
		Assert.True (IsDrawnRed (board, target));

		TouchProvince (app, board, capital);
		app.WaitForText ($"InfoProvName {capital.NameFa}");
		TouchProvince (app, board, target);
		app.WaitForText ("ActionPanelHeader ⚔️ فرمان حمله");
		app.Phone.Tap ("BtnConfirmAction");

		app.WaitFor (_ => game.LastAiMove != null && game.CurrentTurn == Faction.Player1, "the bot's move");
		Assert.Equal (Faction.Player1, target.Faction);
		Assert.Equal (1, game.Stats.Player1Stats.ProvincesCaptured);
		// The sliders sent all but the MinTroopsLeft a province keeps, the hero switch (on) took the hero along.
		Assert.InRange (capital.TotalTroops, GameServer.GameService.MinTroopsLeft, GameServer.GameService.MinTroopsLeft + capital.Troops.Count);
		Assert.Equal (target.Id, game.Player1.HeroProvinceId);
		app.WaitForText ("BlueProvincesLabel 5");
		app.WaitForText ("TurnStatusLabel نوبت شما");
		app.Phone.Tap ("📜 گزارش نبرد");
		app.WaitForText ("🏆 حمله موفق");
		Assert.False (IsDrawnRed (board, target));
		// The board holds the province as the player's own: it can be selected now.
		TouchProvince (app, board, target);
		app.WaitForText ($"InfoProvName {target.NameFa}");
	}

	/// <summary>The capital menu sells troops at 5 gold each up to the gold held; a wall the gold cannot pay is not offered.</summary>
	[Fact]
	public async Task TheCapitalMenuBuysTroopsWithAllTheGoldAndOffersNoWallTheGoldCannotPay ()
	{
		await using var app = await MatchTests.StartAsync ();
		MatchTests.EnterBattle (app);
		var game = MatchTests.FindBotMatch (app, out _);
		var capital = game.Provinces.Single (p => p.IsCapital && p.Faction == Faction.Player1);
		int troops = capital.TotalTroops, gold = game.Player1.Gold;
		app.WaitForText ("TurnStatusLabel نوبت شما");

		app.Phone.Tap ("🏰 پایتخت");
		app.WaitForText ("CapitalCurrentGoldLabel 2k");
		Assert.False (MauiHost.RunOnUiThread (() => ((Button) app.Phone.Find ("UpgradeWallButton")!).IsEnabled));
		var slider = (Slider) app.Phone.Find ("BuyTroopSlider")!;
		MauiHost.RunOnUiThread (() => slider.Value = slider.Maximum);
		app.WaitForText ("BuyTroopAmountLabel 400");
		app.Phone.Tap ("ConfirmBuyTroopButton");

		app.WaitFor (_ => game.LastAiMove != null && game.CurrentTurn == Faction.Player1, "the bot's move");
		Assert.Equal (troops + gold / GoldConsumation.GoldCostPerTroop, capital.TotalTroops);
		app.Phone.Tap ("📜 گزارش نبرد");
		app.WaitForText ("💰 استخدام نیرو توسط شما");
		app.WaitForText ("TurnStatusLabel نوبت شما");
	}

	/// <summary>
	/// The player's turn runs out on the board (its own 60 s) before the server skips it
	/// (TurnSeconds 63); once the bot has moved and the turn is back, the capital menu buys troops again.
	/// </summary>
	[Fact]
	public async Task AfterATurnRunsOutThePlayerActsOnTheNextTurn ()
	{
		await using var app = await AppSession.StartAsync (serverArgs: ["--BotWaitSeconds", "0.2", "--TurnSeconds", "63"]);
		MatchTests.EnterBattle (app);
		var game = MatchTests.FindBotMatch (app, out _);
		int turn = game.TurnCount;
		app.WaitFor (p => p.Screen ().Contains ("TurnStatusLabel زمان شما به پایان رسید!"), "the turn to run out", TimeSpan.FromSeconds (70));
		app.WaitFor (_ => game.TurnCount > turn && game.CurrentTurn == Faction.Player1, "the skip and the bot's move", TimeSpan.FromSeconds (10));
		app.WaitForText ("TurnStatusLabel نوبت شما");

		app.Phone.Tap ("🏰 پایتخت");
		app.WaitForText ("ConfirmBuyTroopButton");
		var slider = (Slider) app.Phone.Find ("BuyTroopSlider")!;
		MauiHost.RunOnUiThread (() => slider.Value = slider.Maximum);
		app.Phone.Tap ("ConfirmBuyTroopButton");
		app.Phone.Tap ("📜 گزارش نبرد");
		app.WaitForText ("💰 استخدام نیرو توسط شما");
	}

	/// <summary>
	/// Two players paired by matchmaking (no bot), the other one on the app's own GameApiClient and
	/// SignalRClientService: the board shows the opponent's connection dropping and coming back.
	/// </summary>
	[Fact]
	public async Task AgainstAnotherPlayerTheBoardShowsTheOpponentLeavingAndComingBack ()
	{
		await using var app = await MatchTests.StartAsync ("30");
		MatchTests.EnterBattle (app);
		var api = new GameApiClient (new HttpClient ());
		var rival = (await api.GuestLoginAsync ())!.Profile!;
		var hub = new SignalRClientService ();
		await hub.JoinMatchmakingAsync (rival.Id);
		var game = (await api.FindMatchAsync (rival))!;
		Assert.False (game.IsBot);
		await hub.JoinGameAsync (game.Id!, rival.Id);
		await hub.SendPlayerReadyAsync (game.Id!, rival.Id);
		app.WaitForPage<GameBoardPage> ();
		app.WaitForText ($"OpponentNameLabel {Helpers.UIHelper.TruncateName (rival.Name, 10)}");
		var dot = (Border) app.Phone.Find ("OpponentStatusIndicator")!;

		await hub.DisposeAsync ();
		app.WaitForText ("TurnStatusLabel حریف در حال اتصال مجدد...");
		Assert.Equal (Colors.Gray, MauiHost.RunOnUiThread (() => dot.BackgroundColor));

		await using var back = new SignalRClientService ();
		await back.JoinGameAsync (game.Id!, rival.Id);
		app.WaitFor (p => p.Screen ().Contains ("TurnStatusLabel نوبت") && dot.BackgroundColor != Colors.Gray, "the opponent back");
	}

	/// <summary>
	/// Matched second, after another player who waited first: the board shows the app's own name, and its province
	/// panel the app's own wall, not the first player's (upgraded on the server).
	/// </summary>
	[Fact]
	public async Task PlayingSecondTheBoardShowsTheAppsOwnNameAndWall ()
	{
		await using var app = await MatchTests.StartAsync ("30");
		var api = new GameApiClient (new HttpClient ());
		var rival = (await api.GuestLoginAsync ())!.Profile!;
		var rivalMatch = api.FindMatchAsync (rival);
		MatchTests.EnterBattle (app);
		var board = app.WaitForPage<GameBoardPage> ();
		var game = MatchTests.Repository (app).InProgress.Single ();
		Assert.Equal (rival.Id, game.Player1.Id);
		var me = app.Services.GetRequiredService<GameState> ().CurrentPlayer!;
		app.WaitForText ($"PlayerNameLabel {Helpers.UIHelper.TruncateName (me.Name, 10)}");
		await using var hub = new SignalRClientService ();
		await hub.JoinGameAsync (game.Id!, rival.Id);
		await hub.SendPlayerReadyAsync (game.Id!, rival.Id);

		game.Player1.WallType = WallType.Steel;
		Assert.True (await api.PassTurnAsync (game.Id!));
		app.WaitForText ("TurnStatusLabel نوبت شما");
		app.WaitFor (_ => !Field<bool> (board, "_isCameraAnimating"), "the camera's intro");
		TouchProvince (app, board, game.Provinces.Single (p => p.IsCapital && p.Faction == Faction.Player2));
		app.WaitForText ($"InfoProvWall {GameDataRegistry.Walls [WallType.Wooden].Name}");
		await rivalMatch;
	}

	static T Field<T> (GameBoardPage board, string name)
		=> (T) typeof (GameBoardPage).GetField (name, BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue (board)!;

	/// <summary>Where the page's camera puts a map point: pan + scale × 2 × map coordinates (the map's offset is 0).</summary>
	static SKPoint OnScreen (GameBoardPage board, float x, float y) => MauiHost.RunOnUiThread (() => {
		float scale = Field<float> (board, "_currentScale");
		return new SKPoint (Field<float> (board, "_panX") + scale * 2 * x, Field<float> (board, "_panY") + scale * 2 * y);
	});

	static void TouchProvince (AppSession app, GameBoardPage board, Province province)
	{
		var point = OnScreen (board, province.CentroidX, province.CentroidY);
		app.Phone.Touch (point.X, point.Y);
	}

	/// <summary>
	/// The canvas drawn now, read halfway from the province's centre to its first corner (clear of its labels):
	/// neutral land is drawn brown-grey (more red than blue), the player's blue.
	/// </summary>
	static bool IsDrawnRed (GameBoardPage board, Province province)
	{
		using var path = SKPath.ParseSvgPathData (province.PathData);
		var corner = path.Points [0];
		var point = OnScreen (board, (province.CentroidX + corner.X) / 2, (province.CentroidY + corner.Y) / 2);
		using var image = MauiHost.RunOnUiThread (() => ((SKCanvasView) board.FindByName ("_canvasView")).Snapshot ());
		using var bitmap = SKBitmap.FromImage (image);
		var color = bitmap.GetPixel ((int) point.X, (int) point.Y);
		return color.Red > color.Blue;
	}
}
