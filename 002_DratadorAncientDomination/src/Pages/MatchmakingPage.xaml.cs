/*
 * Shows a matchmaking screen that animates the local player's faction and hero, cycles random
 * opponent images and tips while searching, and moves to the game board once a match arrives.
 * OnAppearing starts the search: StartMatchmakingProcessAsync creates one CancellationTokenSource
 * whose token drives every looping animation and a background chain that connects, joins the
 * matchmaking queue and asks the API for a match. A match can arrive from that API call or from
 * the SignalR OnMatchFound event. Both paths move to the main thread and go through
 * ProcessMatchFoundAsync, where a lock-guarded _isMatched flag lets only the first one proceed.
 * Leaving the page, tapping cancel, pressing back or the window stopping cancels the token and
 * halts animations, and cancel, back and stop also send a leave-matchmaking request.
 */
using Dratador.AncientDomination.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dratador.AncientDomination.Common.Data;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Services;

namespace Dratador.AncientDomination.Pages;

[QueryProperty(nameof(Mode), "mode")]
public partial class MatchmakingPage : ContentPage
{
    /// <summary>
    /// Filled from the "mode" query parameter by the QueryProperty attribute or from the
    /// constructor argument, and passed unchanged to FindMatchAsync.
    /// </summary>
    public string Mode { get; set; }
    private readonly MatchmakingViewModel _viewModel;
    private readonly GameApiClient _gameApiClient;
    private readonly Dratador.AncientDomination.State.GameState gameState;
    private readonly Dratador.AncientDomination.Services.SignalRClientService signalRService;
    
    /// <summary>
    /// Keeps OnAppearing from starting a second search while one runs; it is cleared on
    /// disappearing and when the offline check fails, so the next appearance searches again.
    /// </summary>
    private bool _isProcessStarted;
    /// <summary>
    /// Set once under _matchLock by whichever match notification arrives first and reset only when
    /// a new search starts; OnAppResumed also reads it to stay on the page after a match.
    /// </summary>
    private bool _isMatched;
    private readonly object _matchLock = new();
    private readonly System.Random _random = new();
    /// <summary>
    /// One source per search, shared by all animation loops and the network task;
    /// StartMatchmakingProcessAsync replaces it and StopAllProcesses cancels it.
    /// </summary>
    private CancellationTokenSource? _cancellationTokenSource;
    private int _currentTipIndex;
    /// <summary>
    /// Only ever grows; each use takes it modulo the list length, so with 6 backgrounds and 10
    /// heroes, index 7 picks background 1 and hero 7, and the pairs do not repeat in lockstep.
    /// </summary>
    private int _currentOpponentIndex;

    /// <summary>
    /// Built once per page from the faction registry's images, skipping factions without one, so it
    /// can be shorter than the registry or empty.
    /// </summary>
    private readonly List<string> _randomBackgrounds = Dratador.AncientDomination.Common.GameDataRegistry.Factions.Values
        .Select(f => f.ImageSource)
        .Where(img => !string.IsNullOrEmpty(img))
        .ToList();

    private readonly List<string> _randomHeroes = Dratador.AncientDomination.Common.GameDataRegistry.Heroes.Keys
        .Select(h =>
        {
            // A hero with no registered image falls back to its lowercased enum name plus ".png",
            // so a value printed as Abc becomes "abc.png".
            return Dratador.AncientDomination.Common.GameDataRegistry.Heroes.TryGetValue(h, out var info) && !string.IsNullOrEmpty(info.ImageSource)
                ? info.ImageSource
                : $"{h.ToString().ToLower()}.png";
        })
        .ToList();

    private readonly IReadOnlyList<string> _gameTips = AncientDomination.Common.Data.GameTips.AllTips;

    public MatchmakingPage(MatchmakingViewModel viewModel,
        GameApiClient gameApiClient,
        Dratador.AncientDomination.State.GameState gameState,
        Dratador.AncientDomination.Services.SignalRClientService signalRService,
        string mode = null)
    {
        InitializeComponent();

        // Without an injected view model one is built from the game state, so the bindings set
        // below still have a source.
        _viewModel = viewModel ?? new MatchmakingViewModel(gameState);
        _gameApiClient = gameApiClient;
        this.gameState = gameState;
        this.signalRService = signalRService;
        Mode = mode;

        BindingContext = _viewModel;

        // The player's images are set at once; the opponent slot starts with the placeholder pair
        // at index 0, and the index advances so the first swap shows the next pair.
        SetupPlayerVisuals();
        SetupRandomOpponentVisuals();
    }

    private void SetupPlayerVisuals()
    {
        // Any failure here, such as a null CurrentPlayer, is swallowed and leaves the images
        // unset, so construction still completes.
        try
        {
            var player = gameState.CurrentPlayer;
            var bg = GetFactionBackground(player.Faction);
            PlayerBackgroundImage.Source = ImageSource.FromFile(Converters.LocalImageConverter.ConvertStatic(bg));
            var hero = GetHeroImage(player.HeroType, player);
            PlayerHeroImage.Source = ImageSource.FromFile(Converters.LocalImageConverter.ConvertStatic(hero));
        }
        catch (System.Exception) 
        {
        }
    }

    private void SetupRandomOpponentVisuals()
    {
        try
        {
            // Returns early when either list is empty, which would otherwise make the modulo below
            // divide by zero.
            if (_randomBackgrounds.Count == 0 || _randomHeroes.Count == 0) return;
            OpponentBackgroundImage.Source = ImageSource.FromFile(Converters.LocalImageConverter.ConvertStatic(_randomBackgrounds[_currentOpponentIndex % _randomBackgrounds.Count]));
            OpponentHeroPlaceholder.Source = ImageSource.FromFile(Converters.LocalImageConverter.ConvertStatic(_randomHeroes[_currentOpponentIndex % _randomHeroes.Count]));
            _currentOpponentIndex++;
        }
        catch (System.Exception)
        {
        }
    }

    private void SetupOpponentVisuals(PlayerProfile opponent)
    {
        try
        {
            // Sets OpponentHeroImage, the image shown in the found state, rather than the
            // placeholder that cycles during the search.
            var bg = GetFactionBackground(opponent.Faction);
            OpponentBackgroundImage.Source = ImageSource.FromFile(Converters.LocalImageConverter.ConvertStatic(bg));
            var hero = GetHeroImage(opponent.HeroType, opponent);
            OpponentHeroImage.Source = ImageSource.FromFile(Converters.LocalImageConverter.ConvertStatic(hero));
        }
        catch (System.Exception) 
        {
        }
    }

    private string GetFactionBackground(FactionType faction)
    {
        if (GameDataRegistry.Factions.TryGetValue(faction, out var info)) return info.ImageSource;
        // Factions missing from the registry fall back to persia.png.
        return "persia.png";
    }

    private string GetHeroImage(HeroType hero, PlayerProfile profile)
    {
        if (GameDataRegistry.Heroes.TryGetValue(hero, out var info))
        {
            // The level defaults to 1 when the profile is null, has no HeroLevels, or has no entry
            // for this hero; otherwise the stored level picks the image variant.
            int level = 1;
            if (profile != null && profile.HeroLevels != null && profile.HeroLevels.TryGetValue(hero, out int lvl))
                level = lvl;

            return info.GetImageSource(level);
        }
        return $"{hero.ToString().ToLower()}.png";
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        if (Window != null)
        {
            // Removing before adding means repeated appearances leave each handler subscribed
            // exactly once.
            Window.Stopped -= OnAppSleeping;
            Window.Resumed -= OnAppResumed;
            Window.Stopped += OnAppSleeping;
            Window.Resumed += OnAppResumed;
        }

        // Balanced by the removal in OnDisappearing, so a hidden page stops reacting to pushed
        // matches.
        signalRService.OnMatchFound += HandleMatchFound;

        // Runs on every appearance, even when a search is already running and no new one starts.
        ResetUIState();

        if (!_isProcessStarted)
        {
            _isProcessStarted = true;
            await StartMatchmakingProcessAsync();
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Cleared so that coming back to the page starts a fresh search.
        _isProcessStarted = false;
        StopAllProcesses();

        signalRService.OnMatchFound -= HandleMatchFound;

        if (Window != null)
        {
            Window.Stopped -= OnAppSleeping;
            Window.Resumed -= OnAppResumed;
        }
    }

    private void ResetUIState()
    {
        SearchingState.IsVisible = true;
        FoundState.IsVisible = false;
        FoundState.Opacity = 0;
        FoundState.Scale = 0.5;
        PlayerHeroImage.Opacity = 0;
        PlayerHeroImage.TranslationX = 50;

        // Animates from the opacity 0 and offset 50 set just above to fully visible and in place
        // over 600 ms.
        AnimatePlayerEntranceAsync();

        if (_gameTips.Count > 0)
        {
            // The first tip is random, and its index is stored so StartTipRotation never shows it
            // twice in a row.
            _currentTipIndex = _random.Next(_gameTips.Count);
            TipLabel.Text = _gameTips[_currentTipIndex];
            TipLabel.Opacity = 0.85;
        }
    }

    private async Task AnimatePlayerEntranceAsync()
    {
        await Task.WhenAll(
            PlayerHeroImage.FadeTo(1, 600, Easing.CubicOut),
            PlayerHeroImage.TranslateTo(0, 0, 600, Easing.CubicOut)
        );
    }

    private void OnAppSleeping(object sender, System.EventArgs e)
    {
        // StopAllProcesses cancels view animations, so it is marshalled to the main thread.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            StopAllProcesses();
        });

        // Fire Leave in background in case we backgrounded without tapping Cancel
        _ = Task.Run(async () => 
        {
            // Errors from the leave call are ignored, and the sleep handler does not wait for it.
            try { await signalRService.LeaveMatchmakingAsync(gameState.CurrentPlayer.Id); } catch { }
        });
    }

    private void OnAppResumed(object sender, System.EventArgs e)
    {
        // After a match the page stays so navigation to the board can finish; otherwise, because
        // sleeping cancelled the search, resuming leaves the screen instead of searching again.
        if (_isMatched) return;
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await Task.Delay(100);

            await Services.NavigationHelper.GoBackAsync();
        });
    }

    private async Task StartMatchmakingProcessAsync()
    {
        // With no network access the page shows an error and goes back, and the flag is cleared so
        // a later appearance retries.
        if (Connectivity.Current.NetworkAccess == NetworkAccess.None)
        {
            await HandleNetworkErrorAsync("شما به اینترنت متصل نیستید.");
            _isProcessStarted = false;
            return;
        }

        _isMatched = false;
        _viewModel.IsSearching = true;

        // Cancels and disposes the previous source so loops from an earlier search end before new
        // ones start animating the same views.
        _cancellationTokenSource?.Cancel();
        _cancellationTokenSource?.Dispose();
        _cancellationTokenSource = new CancellationTokenSource();
        var token = _cancellationTokenSource.Token;

        // Each of these async void loops runs on its own and ends when the token is cancelled.
        StartTipRotation(token);
        StartVsPulse(token);
        StartQuestionMarkPulse(token);
        StartRandomOpponentSwap(token);
        StartHeroBreathing(token);

        // Runs off the UI thread in a fixed order: the connection comes first, then the queue join
        // that lets OnMatchFound reach this player, then the API search.
        _ = Task.Run(async () =>
        {
            try
            {
                await signalRService.EnsureConnectedSilentlyAsync();
                await signalRService.JoinMatchmakingAsync(gameState.CurrentPlayer.Id);

                var game = await _gameApiClient.FindMatchAsync(gameState.CurrentPlayer, Mode, token);

                // A result that arrives after cancellation, for example after cancel was tapped,
                // is dropped.
                if (game != null && !token.IsCancellationRequested)
                {
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                         await ProcessMatchFoundAsync(game);
                    });
                }
            }
            catch (OperationCanceledException) { }
            catch (System.Exception ex)
            {
                // Timeouts and cancellations end quietly and leave the page as it is; any other
                // error shows its message and navigates back.
                if (ex.Message.Contains("Timeout") || ex is TaskCanceledException) return;

                await HandleNetworkErrorAsync("خطایی رخ داده است.\r\n" + ex.Message);
            }
        }, token);
    }
    private async Task HandleNetworkErrorAsync(string message)
    {
        // Called from the background task, so the UI work is marshalled; the returned task
        // completes before the toast and navigation run.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            StopAllProcesses();

            await Services.ToastService.ShowErrorAsync(message);
            await Services.NavigationHelper.GoBackAsync();
        });
    }
    private void StopAllProcesses()
    {
        // Cancelling ends each loop at its next check, and CancelAnimations stops the tweens
        // already running.
        _cancellationTokenSource?.Cancel();
        TipLabel?.CancelAnimations();
        FoundState?.CancelAnimations();
        VsBorder?.CancelAnimations();
        VsGlow?.CancelAnimations();
        QuestionMark?.CancelAnimations();
        OpponentHeroPlaceholder?.CancelAnimations();
        OpponentBackgroundImage?.CancelAnimations();
        PlayerHeroImage?.CancelAnimations();
    }

    private void HandleMatchFound(GameMatch game)
    {
        // The event may be raised off the UI thread, so processing is moved to the main thread
        // before any view is touched.
        MainThread.BeginInvokeOnMainThread(async () => await ProcessMatchFoundAsync(game));
    }

    private async Task ProcessMatchFoundAsync(GameMatch game)
    {
        try
        {
            // Both the API result and the SignalR event can reach here; the lock makes the check
            // and the set one step, so the second caller returns.
            lock (_matchLock)
            {
                if (_isMatched) return;
                _isMatched = true;
            }

            StopAllProcesses();
            TipsContainer.IsVisible = false;
            await Task.Delay(50);

            try 
            {
                // If joining or leaving fails, the method shows an error and returns with
                // _isMatched still true, so later notifications are ignored and the searching
                // layout stays with its animations stopped.
                await signalRService.JoinGameAsync(game.Id, gameState.CurrentPlayer.Id);
                
                // Remove us from the matchmaking waitlist so we don't get phantom matched again
                await signalRService.LeaveMatchmakingAsync(gameState.CurrentPlayer.Id);
            }
            catch(System.Exception ex)
            {
                await Dratador.AncientDomination.Services.ToastService.ShowErrorAsync("خطایی در اتصال به بازی رخ داده است\r\n" + ex.Message);
                return;
            }
            
            // The opponent is Player2 when Player1 is the current player, otherwise Player1.
            var opponent = (game.Player1.Id == gameState.CurrentPlayer.Id) ? game.Player2 : game.Player1;

            _viewModel.OpponentId = opponent.Id;
            _viewModel.OpponentEmpireName = BotHelper.GetBotName(opponent.Name, opponent.Id);
            _viewModel.OpponentEmpireAvatar = opponent.DisplayAvatar;
            SetupOpponentVisuals(opponent);
            _viewModel.IsSearching = false;

            await ShowFoundThenNavigateAsync(game);
        }
        catch (System.Exception ex)
        {
            await Dratador.AncientDomination.Services.ToastService.ShowErrorAsync("خطایی رخ داده است\r\n" + ex.Message);
        }
    }
    
    private async Task ShowFoundThenNavigateAsync(GameMatch game)
    {
        try
        {
            SearchingState.IsVisible = false;
            FoundState.IsVisible = true;
            TipLabel.Text = "⚔️ حریف پیدا شد! آماده نبرد شوید!";
            
            FoundState.Opacity = 0;
            FoundState.Scale = 0.5;
            OpponentHeroImage.TranslationX = -80;
            OpponentBackgroundImage.Opacity = 0;
            // This fade is not awaited and runs alongside the grouped animations below.
            OpponentBackgroundImage.FadeTo(0.85, 800, Easing.CubicOut);

            await Task.WhenAll(
                TipLabel.FadeTo(0, 200),
                FoundState.FadeTo(1, 500, Easing.CubicOut),
                FoundState.ScaleTo(1, 500, Easing.SpringOut),
                OpponentHeroImage.TranslateTo(0, 0, 600, Easing.CubicOut)
            );

            // The VS badge pops to 1.4 in 200 ms, then springs back to 1.0 in 250 ms.
            await Task.WhenAll(
                VsBorder.ScaleTo(1.4, 200, Easing.CubicOut),
                VsBorder.FadeTo(1, 200)
            );
            await VsBorder.ScaleTo(1.0, 250, Easing.SpringOut);

            MusicService.StopMusic();
            
            // Artificial delay for better suspense and transition
            await Task.Delay(1200);

            // Navigate passing everything needed
            await Services.NavigationHelper.GoToAsync<GameBoardPage>(
                _viewModel, 
                _gameApiClient, 
                game, 
                gameState, 
                signalRService
            );
        }
        catch (System.Exception ex)
        {
             await Dratador.AncientDomination.Services.ToastService.ShowErrorAsync("خطایی هنگام ورود به بازی رخ داده است\r\n" + ex.Message);
        }
    }

    /// <summary>
    /// Stops animations, starts the leave request without waiting for it, and navigates back
    /// straight away, ignoring any failure of the leave call.
    /// </summary>
    private async void OnCancelTapped(object sender, System.EventArgs e)
    {
        StopAllProcesses();

        _ = Task.Run(async () =>
        {
            try 
            {
                await signalRService.LeaveMatchmakingAsync(gameState.CurrentPlayer.Id);
            } 
            catch { }
        });

        await Services.NavigationHelper.GoBackAsync();
    }

    // --- Back Button ---
    protected override bool OnBackButtonPressed()
    {
        // Returning true marks the press as handled, so the page leaves only through
        // OnCancelTapped and the leave request is still sent.
        OnCancelTapped(this, System.EventArgs.Empty);
        return true;
    }

    // ═══ Animations ═══

    private async void StartVsPulse(CancellationToken token)
    {
        try
        {
            while (!token.IsCancellationRequested)
            {
                await Task.WhenAll(
                    VsBorder.ScaleTo(1.1, 700, Easing.SinInOut),
                    VsGlow.ScaleTo(1.3, 700, Easing.SinInOut),
                    VsGlow.FadeTo(0.6, 700)
                );

                // Checked between halves so a cancel during growth does not start the shrink; a
                // full cycle lasts 1400 ms.
                if (token.IsCancellationRequested) break;

                await Task.WhenAll(
                    VsBorder.ScaleTo(1.0, 700, Easing.SinInOut),
                    VsGlow.ScaleTo(1.0, 700, Easing.SinInOut),
                    VsGlow.FadeTo(0.3, 700)
                );
            }
        }
        catch (TaskCanceledException) { }
    }

    private async void StartQuestionMarkPulse(CancellationToken token)
    {
        try
        {
            while (!token.IsCancellationRequested)
            {
                await QuestionMark.ScaleTo(1.15, 600, Easing.SinInOut);
                if (token.IsCancellationRequested) break;
                await QuestionMark.ScaleTo(1.0, 600, Easing.SinInOut);
            }
        }
        catch (TaskCanceledException) { }
    }

    private async void StartRandomOpponentSwap(CancellationToken token)
    {
        try
        {
            while (!token.IsCancellationRequested)
            {
                // The delay throws TaskCanceledException on cancellation, which the catch below
                // absorbs.
                await Task.Delay(2500, token);
                if (token.IsCancellationRequested) break;

                await Task.WhenAll(
                    OpponentBackgroundImage.FadeTo(0.2, 300, Easing.CubicIn),
                    OpponentHeroPlaceholder.FadeTo(0.1, 300, Easing.CubicIn)
                );

                if (token.IsCancellationRequested) break;

                // Uses the same modulo indexing as SetupRandomOpponentVisuals, continuing from
                // where it left off.
                var bg = _randomBackgrounds[_currentOpponentIndex % _randomBackgrounds.Count];
                var hero = _randomHeroes[_currentOpponentIndex % _randomHeroes.Count];
                _currentOpponentIndex++;

                OpponentBackgroundImage.Source = ImageSource.FromFile(AncientDomination.Common.GameConfig.GetImagePath(bg));
                OpponentHeroPlaceholder.Source = ImageSource.FromFile(AncientDomination.Common.GameConfig.GetImagePath(hero));

                await Task.WhenAll(
                    OpponentBackgroundImage.FadeTo(0.85, 400, Easing.CubicOut),
                    OpponentHeroPlaceholder.FadeTo(0.35, 400, Easing.CubicOut)
                );
            }
        }
        catch (TaskCanceledException) { }
    }

    private async void StartTipRotation(CancellationToken token)
    {
        if (_gameTips.Count == 0) return;
        try
        {
            await Task.Delay(8000, token);
            while (!token.IsCancellationRequested)
            {
                int newIndex;
                // With a single tip the do-while below could never find a different index, so
                // index 0 is used directly.
                if (_gameTips.Count == 1) newIndex = 0;
                else { do { newIndex = _random.Next(_gameTips.Count); } while (newIndex == _currentTipIndex); }
                _currentTipIndex = newIndex;

                // The index is chosen before the fade-out, but the text changes only if the token
                // is still live afterward.
                await TipLabel.FadeTo(0, 400, Easing.CubicIn);
                if (token.IsCancellationRequested) break;

                TipLabel.Text = _gameTips[_currentTipIndex];
                await TipLabel.FadeTo(0.85, 400, Easing.CubicOut);
                await Task.Delay(8000, token);
            }
        }
        catch (TaskCanceledException) { }
    }

    private async void StartHeroBreathing(CancellationToken token)
    {
        try
        {
            while (!token.IsCancellationRequested)
            {
                // Scales the placeholder and the real opponent image together, so whichever is
                // visible breathes in a 3-second cycle.
                await Task.WhenAll(
                    PlayerHeroImage.ScaleTo(1.03, 1500, Easing.SinInOut),
                    OpponentHeroPlaceholder.ScaleTo(1.03, 1500, Easing.SinInOut),
                    OpponentHeroImage.ScaleTo(1.03, 1500, Easing.SinInOut)
                );

                if (token.IsCancellationRequested) break;

                await Task.WhenAll(
                    PlayerHeroImage.ScaleTo(1.0, 1500, Easing.SinInOut),
                    OpponentHeroPlaceholder.ScaleTo(1.0, 1500, Easing.SinInOut),
                    OpponentHeroImage.ScaleTo(1.0, 1500, Easing.SinInOut)
                );
            }
        }
        catch (TaskCanceledException) { }
    }
}
