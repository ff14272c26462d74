using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Tests.Support;
using GameServer;
using Microsoft.Extensions.DependencyInjection;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>Matchmaking, entered from the main menu through the city hub.</summary>
public class MatchTests
{
	/// <summary>The server with a short wait for a bot (BotWaitSeconds).</summary>
	internal static Task<AppSession> StartAsync (string botWaitSeconds = "0.2") => AppSession.StartAsync (serverArgs: ["--BotWaitSeconds", botWaitSeconds]);

	/// <summary>Main menu, start battle, the hub's enter battle: the matchmaking page searching.</summary>
	internal static void EnterBattle (AppSession app)
	{
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("StartBattleButton");
		app.WaitForPage<MainHubPage> ();
		app.Phone.Tap ("ورود به نبرد");
		app.WaitForPage<MatchmakingPage> ();
	}

	/// <summary>Waits for the board of the bot match the server made; returns the server's match.</summary>
	internal static GameMatch FindBotMatch (AppSession app, out GameBoardPage board)
	{
		board = app.WaitForPage<GameBoardPage> ();
		return Repository (app).InProgress.Single ();
	}

	internal static GameRepository Repository (AppSession app) => app.ServerServices.GetRequiredService<GameRepository> ();

	[Fact]
	public async Task CancelLeavesTheQueueAndEnteringAgainFindsABotWhoseNameTheBoardShows ()
	{
		await using var app = await StartAsync ("1");
		EnterBattle (app);
		app.WaitForText ("SearchingLabel");
		app.Phone.Tap ("❯");
		app.WaitForPage<MainHubPage> ();
		// Past the bot's wait no match was made and the hub stays on screen.
		Thread.Sleep (1500);
		Assert.Empty (Repository (app).InProgress);
		Assert.IsType<MainHubPage> (app.Phone.Page);

		app.Phone.Tap ("ورود به نبرد");
		var game = FindBotMatch (app, out _);
		var me = app.Services.GetRequiredService<State.GameState> ().CurrentPlayer!;
		Assert.Equal (me.Id, game.Player1.Id);
		Assert.True (game.Player2!.IsBot);
		app.WaitForText ($"PlayerNameLabel {Helpers.UIHelper.TruncateName (me.Name, 10)}");
		app.WaitForText ($"OpponentNameLabel {game.Player2.Name}");
	}
}
