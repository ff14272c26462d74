using System.Text.RegularExpressions;
using AndroidHost;
using Dratador.AncientDomination.Common.Data;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Tests.Support;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Host;
using Plugin.Maui.Audio;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>MusicService as the screens play it, ToastService and AlertService as the app shows them, the crash log.</summary>
public class SoundsAndNoticesTests
{
	readonly int earlierPlayers;

	public SoundsAndNoticesTests ()
	{
		// The audio device outlives an app start here; the sound of earlier starts ends with them, as with their process.
		foreach (var player in AudioManager.Players)
			player.Stop ();
		earlierPlayers = AudioManager.Players.Count;
	}

	IEnumerable<AudioPlayer> Players () => AudioManager.Players.Skip (earlierPlayers);

	// Music loops; sound effects play once.
	string [] Music () => AudioManager.Players.Where (p => p.IsPlaying && p.Loop).Select (p => p.Sound!).ToArray ();

	string [] Effects () => Players ().Where (p => p.IsPlaying && !p.Loop).Select (p => p.Sound!).ToArray ();

	void WaitForMusic (AppSession app, string track)
		=> Assert.True (app.Phone.WaitFor (_ => Music ().SequenceEqual ([track]), TimeSpan.FromSeconds (15)),
			$"Waited in vain for {track} alone; playing: {string.Join (", ", Music ())}");

	// The menu's appearing has asked for its music (twice) once the chest slots show.
	static void WaitForTheMenu (AppSession app)
	{
		app.WaitForPage<MainMenuPage> ();
		app.WaitForText ("خالی");
	}

	[Fact]
	public async Task TheMenuPlaysTheThemeTheBoardItsTrackSurrenderTheDefeatSoundAndLeavingTheBoardTheThemeAgain ()
	{
		await using var app = await AppSession.StartAsync ();
		WaitForTheMenu (app);
		WaitForMusic (app, "Theme.mp3");
		// The menu asks for the theme twice; the one already playing is kept.
		Assert.Single (Players ());
		app.WaitFor (_ => Players ().Single ().Volume == 0.4, "the theme faded in to 0.4");

		app.Phone.Tap ("StartBattleButton");
		app.WaitForPage<MainHubPage> ();
		app.Phone.Tap ("ورود به نبرد");
		app.WaitForPage<GameBoardPage> ();
		WaitForMusic (app, "GameboardPage.mp3");

		app.WaitFor (p => p.Find ("SurrenderButton") is not null, "the player's turn", TimeSpan.FromSeconds (30));
		app.Phone.Tap ("SurrenderButton");
		app.Phone.Tap ("تسلیم");
		app.WaitFor (_ => Effects ().Contains ("defeat.mp3"), "the defeat sound");
		Assert.DoesNotContain ("victory.mp3", Effects ());

		app.WaitFor (p => p.Find ("EndGameChestModalBtn") is not null, "the end-of-game chest");
		app.Phone.Tap ("EndGameChestModalBtn");
		app.WaitForPage<GameResultsPage> ();
		WaitForMusic (app, "Theme.mp3");
	}

	[Fact]
	public async Task SleepPausesTheMusicResumePlaysItOnButNotWhileMusicIsTurnedOff ()
	{
		await using var app = await AppSession.StartAsync ();
		WaitForTheMenu (app);
		WaitForMusic (app, "Theme.mp3");

		MauiHost.Sleep ();
		Assert.Empty (Music ());
		MauiHost.Resume ();
		Assert.Equal (["Theme.mp3"], Music ());

		MauiHost.Sleep ();
		MusicService.IsMusicEnabled = false;
		MauiHost.Resume ();
		Assert.Empty (Music ());
	}

	/// <summary>
	/// GameApiClient tries a call five times and toasts its error after each failed attempt; the toasts leave after
	/// their time. With the server down, Splash's version check is such a call.
	/// </summary>
	[Fact]
	public async Task EachFailedAttemptOfACallShowsAnErrorToastThatLeavesAfterItsTime ()
	{
		await using var app = await AppSession.StartAsync (serverUp: false);
		const string toast = "خطایی رخ داده، مجدد تلاش کنید";
		int Toasts (Phone p) => Regex.Count (p.Screen (), toast);

		app.WaitFor (p => Toasts (p) == 5, "five error toasts");
		app.WaitForText ("(تلاش مجدد: 1/3)");
		app.WaitFor (p => Toasts (p) == 0 && p.Screen ().Contains ("(تلاش مجدد: 1/3)"), "the toasts gone before the next attempt");
	}

	/// <summary>
	/// An exception no one catches on the UI thread reaches the app's AndroidEnvironment.UnhandledExceptionRaiser, which
	/// writes crashlog.txt and keeps the app running; the next start reads the log, deletes it and says so in an alert.
	/// </summary>
	[Fact]
	public async Task AnUnhandledExceptionIsLoggedAndTheNextStartReportsItOnce ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var log = Path.Combine (app.DataFolder, "files", "crashlog.txt");

		MauiHost.Post (() => throw new InvalidOperationException ("the board fell over"));
		app.WaitFor (_ => File.Exists (log), "the crash log");
		Assert.Contains ("InvalidOperationException: the board fell over", File.ReadAllText (log));
		app.WaitForText ("StartBattleButton");

		app.Restart ();
		app.WaitForText ("در اجرای قبلی برنامه خطایی رخ داده بود");
		Assert.False (File.Exists (log));
		// Splash shows one of the game tips while it starts.
		Assert.Contains (MauiHost.RunOnUiThread (() => ((Label) app.Phone.Find ("TipLabel")!).Text), GameTips.AllTips);
		app.Phone.Tap ("باشه");
		app.WaitFor (p => !p.Screen ().Contains ("در اجرای قبلی برنامه"), "the alert closed");
		app.WaitForPage<MainMenuPage> ();
	}
}
