using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Views;
using GameServer;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Host;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>The end of a match, its chest modal, the results page, sharing and the way back to the menu.</summary>
public class GameOverTests
{
	/// <summary>A surrender ends the match with the opponent winning.</summary>
	[Fact]
	public async Task SurrenderLosesTheMatchShowsScoreAndCoinsThenResultsShareAndTheMenu ()
	{
		await using var app = await MatchTests.StartAsync ();
		MatchTests.EnterBattle (app);
		var game = MatchTests.FindBotMatch (app, out _);
		app.WaitForText ("TurnStatusLabel نوبت شما");

		app.Phone.Tap ("SurrenderButton");
		app.Phone.Tap ("تسلیم");
		app.WaitFor (_ => game.Status == GameStatus.Player2Won, "the bot's win");
		var player = app.Server.Find (game.Player1.Id)!;
		Assert.Equal (1, player.Losses);

		// Score and coins as the results view model works them out (GameLogicHelper), in the chest modal.
		int score = GameLogicHelper.CalculateMatchPoints (false, 0, 0, game.TurnCount);
		Assert.True (score < 0);
		app.WaitForText ($"EndGameChestScoreEarnedLabel {score:#,##0} ⚔️️");
		app.WaitForText ("EndGameChestCoinsEarnedLabel +10 سکه");
		app.Phone.Tap ("EndGameChestModalBtn");

		app.WaitForPage<GameResultsPage> ();
		app.WaitForText ($"{score} امتیاز");
		app.WaitForText ("10 سکه");
		// The overlay takes taps once its hint fades in.
		app.WaitFor (p => p.Find ("PostGameTapHint") is VisualElement { Opacity: > 0 }, "the overlay's tap hint");
		app.Phone.Tap ("PostGameRewardOverlay");
		app.WaitFor (p => !p.Screen ().Contains ("امتیاز"), "the reward overlay to close");
		app.WaitForText ("شکست");
		app.WaitForText (game.Player2!.Name);
		app.Phone.Tap ("اشتراک‌گذاری");
		app.WaitFor (_ => MauiHost.Opened.Any (o => o.StartsWith ("share") && o.Contains (game.Player2.Name) && o.Contains ("https://calvavex.ir/app/")), "the shared result");

		app.Phone.Tap ("بازگشت به منو");
		app.WaitForPage<MainMenuPage> ();
		app.WaitForText ($"CoinsLabel {SharedHudView.ToPersianNumbers (player.Coins.ToString ())}");
	}
}
