/*
 * Runs the match board for one two-player territory game. A match comes from a constructor, or
 * from the gameId query in OnAppearing, and is applied locally before the page subscribes to
 * SignalR events, joins the game group and reports ready. It then waits for the server's official
 * match and applies that as well. A 30 ms timer advances the dash phase, the capture bursts and
 * the floating troop gains, and asks for a redraw only when one of them changed. The camera is a
 * pan offset plus a scale over the map's doubled coordinates: pinch and the zoom buttons go
 * through AdjustZoom and ClampCamera, panning calls ClampCamera directly, and ResetCamera animates
 * to a fitted view. OnDisappearing stops the timers, unhooks the SignalR and connectivity events,
 * and disposes the cached border paths, biome shaders, bitmaps and the map image.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Services;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System;
using System.Threading.Tasks;
using RoundRectangle = Microsoft.Maui.Controls.Shapes.RoundRectangle;   // برای استفاده از RoundRectangle

using System.Linq; // برای عملیات لیست
using Microsoft.Maui.Graphics;
using System.Collections.ObjectModel;
using SkiaSharp;
using Dratador.AncientDomination.Client.Models;
using Dratador.AncientDomination.State;



namespace Dratador.AncientDomination.Pages
{
    public partial class GameBoardPage : ContentPage
    {
        // The map is drawn at MapCustomOffset + 2 × path coordinates (see OnCanvasPaintSurface).
        private const float MapCustomOffsetX = 0f;
        private const float MapCustomOffsetY = 0f;
        /// <summary>
        /// These bounds limit _currentScale. MinScale is only the fallback floor until GetMinScale
        /// can fit the world outline. MaxScale is also the base of the tap-movement threshold in
        /// OnCanvasTouch.
        /// </summary>
        private const float MinScale = 0.2f;
        private const float MaxScale = 4f;
        // The whole map in those doubled units, used to fit the camera before provinces load.
        private const float WorldWidth = 3344f;
        /// <summary>
        /// A 2:1 world. ResetCamera fits 90% of the screen width to WorldWidth when no province
        /// paths are known yet.
        /// </summary>
        private const float WorldHeight = 1672f;

        private readonly GameApiClient _apiClient;
        private readonly GameState gameState;
        private readonly SignalRClientService signalRService;
        /// <summary>
        /// Read once at construction. It is empty when GameState has no current player, and it is
        /// the id sent with JoinGameAsync and SendPlayerReadyAsync.
        /// </summary>
        private readonly string playerId;

        /// <summary>
        /// OnAppearing fetches the match by GameId only while this is still null.
        /// </summary>
        private GameMatch? _currentGame;
        /// <summary>
        /// Picks which of Player1 or Player2 is shown as "me" (blue) and which as the opponent
        /// (red) in the labels and scoreboard.
        /// </summary>
        private Faction _myFaction;
        private List<Province> _provinces = new();
        private Dictionary<int, Province> _provincesDict = new();
        private Province? _sourceProvince;
        private Province? _targetProvince;
        private Province? _capitalProvince;
        private int? _selectedProvinceId;
        /// <summary>
        /// While this or _selectedProvinceId has a value, every animation tick moves the dash phase
        /// and forces a redraw.
        /// </summary>
        private int? _simulatedAiSourceId;
        private int? _simulatedAiTargetId;
        private bool _simulatedAiIsAttack;

        private IDispatcherTimer? _turnTimer;
        private IDispatcherTimer? _animationTimer;
        private DateTime _turnStartedAtUtc;
        private readonly SemaphoreSlim _stateUpdateLock = new(1, 1);
        private CancellationTokenSource? _disconnectCts;
        private TaskCompletionSource<bool>? _chestModalTcs;
        /// <summary>
        /// HandleGameOfficiallyStarted completes this with TrySetResult, so the first official
        /// match wins and later start events leave the result unchanged. LoadGame awaits it with no
        /// timeout.
        /// </summary>
        private readonly TaskCompletionSource<GameMatch> _gameStartTcs = new();

        public ObservableCollection<LogItemViewModel> Logs { get; } = new();
        private string? _lastProcessedLogSignature;

        private readonly Dictionary<string, Slider> _activeActionSliders = new();
        private readonly Dictionary<string, int> _activeTroopPowers = new();
        /// <summary>
        /// Maps a province id to its remaining burst intensity. Each tick subtracts 0.04, and the
        /// entry is removed once it reaches zero or less.
        /// </summary>
        private readonly Dictionary<int, float> _captureAnimations = new();
        /// <summary>
        /// Maps a province id to the floating gain text. Timer drops by 0.03 and YOffset by 1 per
        /// tick, so after 20 ticks the text sits 20 units above its start with 0.6 less Timer.
        /// </summary>
        private readonly Dictionary<int, (float Timer, float YOffset, string Text)> _troopGains = new();
        /// <summary>
        /// Border paths keyed by a pair of province ids. OnDisappearing disposes every cached path
        /// and empties the dictionary.
        /// </summary>
        private ConcurrentDictionary<(int id1, int id2), SKPath> _sharedBordersCache = new();

        // Skia resources of the map
        private readonly SKPaint _continentBorderPaint = new SKPaint { Style = SKPaintStyle.Stroke, StrokeWidth = 2f, Color = SKColor.Parse("#C9973B"), IsAntialias = true };
        /// <summary>
        /// Paints and fonts are created once and reused for every paint pass instead of being
        /// allocated per frame.
        /// </summary>
        private readonly SKPaint _continentOuterBorderPaint = new SKPaint { Style = SKPaintStyle.Stroke, StrokeWidth = 4f, Color = SKColor.Parse("#5D4037"), IsAntialias = true };
        private readonly SKPaint _continentShadowPaint = new SKPaint { Style = SKPaintStyle.Stroke, StrokeWidth = 6f, Color = SKColors.Black.WithAlpha(90), IsAntialias = true };
        private readonly SKPaint _provinceBorderPaint = new SKPaint { Style = SKPaintStyle.Stroke, StrokeWidth = 1.5f, Color = SKColor.Parse("#3E2723").WithAlpha(180), IsAntialias = true };
        private readonly SKPaint _goldStrokePaint = new SKPaint { Style = SKPaintStyle.Stroke, StrokeWidth = 2.5f, Color = SKColor.Parse("#FFD700"), IsAntialias = true };
        private readonly SKPaint _pulsePaint = new SKPaint { Style = SKPaintStyle.Stroke, Color = SKColor.Parse("#ff5722"), IsAntialias = true };
        private readonly SKPaint _fillHiPaint = new SKPaint { Style = SKPaintStyle.Fill, IsAntialias = true };
        private readonly SKPaint _tintFillPaint = new SKPaint { Style = SKPaintStyle.Fill, IsAntialias = true };
        private readonly SKPaint _gainPaint = new SKPaint { Style = SKPaintStyle.Fill, IsAntialias = true };
        private readonly SKFont _labelFont = new SKFont { Size = 12f };
        private readonly SKFont _gainFont = new SKFont { Size = 14f };
        private SKTypeface? _persianTypeface;
        private SKBitmap? _earthBackgroundBitmap;
        private SKBitmap? _heroBitmap;
        private SKImage? _cachedMapImage;
        /// <summary>
        /// Its bounds drive both GetMinScale and ClampCamera. When it is null, neither can bound
        /// the camera, and LoadGame builds it from the provinces.
        /// </summary>
        private SKPath? _worldContinentPath;
        private SKPath? _opponentShape;
        private SKPath? _myShape;
        private readonly Dictionary<string, SKBitmap> _biomeBitmaps = new();
        private readonly Dictionary<string, SKShader> _biomeShaders = new();
        private bool _texturesLoaded;
        /// <summary>
        /// Starts dirty, so the cached map image is built on the first paint.
        /// </summary>
        private bool _isMapCacheDirty = true;
        /// <summary>
        /// While true, ResetCamera plays the zoom-in intro from a fixed far-out view instead of
        /// animating from the current camera.
        /// </summary>
        private bool _isFirstRender = true;

        // Camera and touch
        private float _panX, _panY, _currentScale = 1f, _screenWidth, _screenHeight;
        /// <summary>
        /// The pinch start values are captured when the second finger lands, so each pinch scale is
        /// measured against that moment rather than against the previous move.
        /// </summary>
        private float _pinchStartDistance, _pinchStartScale, _animationPhase;
        private SKPoint _lastPanPoint, _touchStartLocation;
        /// <summary>
        /// Active pointers keyed by touch id. Its count decides between tap or pan (one finger) and
        /// pinch (two fingers).
        /// </summary>
        private readonly Dictionary<long, SKPoint> _touchPoints = new();
        private bool _isPanning, _isPinching, _isTap, _isCameraAnimating;

        // Turn, timer and end of game
        private bool _isPlayersTurn, _isAiTurnInProgress, _isProcessingAction, _isSupportMode;
        private int _blinkTickCounter;
        private bool _isBlinkVisible = true;
        private string _currentTimerColorHex = "";
        private bool _hasNavigatedToResults, _isLeavingGameBoard, _isEndGameChestModalClicked;

        /// <summary>
        /// The page DI resolves. It has no match yet; OnAppearing loads the one named by the
        /// gameId query.
        /// </summary>
        public GameBoardPage(GameApiClient apiClient, GameState gameState, SignalRClientService signalRService)
        {
            InitializeComponent();
            _apiClient = apiClient;
            this.gameState = gameState;
            this.signalRService = signalRService;
            // A missing current player leaves an empty id rather than throwing.
            playerId = gameState.CurrentPlayer?.Id ?? string.Empty;
            // The log panel binds to Logs on this page.
            BindingContext = this;

            // The animation timer starts here and ticks until OnDisappearing or app sleep stops
            // it. Textures load without being awaited, so the first paints may happen before they
            // arrive.
            SetupAnimationTimer();
            _ = LoadTexturesAsync();
        }

        /// <summary>
        /// From matchmaking, once a match is found.
        /// </summary>
        public GameBoardPage(MatchmakingViewModel viewModel, GameApiClient apiClient, GameMatch game, GameState gameState, SignalRClientService signalRService)
            : this(apiClient, gameState, signalRService)
        {
            // LoadGame is async void, so this constructor returns while the page still waits for
            // the official start. Its failures go to ShowConstructorError, not to the caller.
            LoadGame(game);
        }

        /// <summary>
        /// From a clan challenge or battle: the services come from the app's service provider.
        /// </summary>
        public GameBoardPage(GameMatch game)
            : this(IPlatformApplication.Current!.Services.GetRequiredService<GameApiClient>(),
                   IPlatformApplication.Current!.Services.GetRequiredService<GameState>(),
                   IPlatformApplication.Current!.Services.GetRequiredService<SignalRClientService>())
        {
            // The services are resolved with GetRequiredService, which throws if any of the three
            // isn't registered. Loading starts before the page appears, as in the matchmaking
            // path.
            LoadGame(game);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // OnDisappearing gives the main menu music back.
            await MusicService.PlayTrackAsync(MusicService.MusicType.GameplayMusics, true);

            // Only a page built without a match takes this path. A null response from the API
            // leaves the board empty, with no retry.
            if (_currentGame == null && !string.IsNullOrEmpty(GameId))
            {
                var game = await _apiClient.GetGameMatchAsync(GameId);
                if (game != null) LoadGame(game);
            }
        }

        /// <summary>
        /// Puts the match on the board, listens to the game (OnDisappearing and the game-over flow
        /// stop listening), joins the game group and tells the server this player is ready. The
        /// server answers with the official match, which replaces the one given here.
        /// </summary>
        private async void LoadGame(GameMatch game)
        {
            try
            {
                // The given match is applied first so the board shows immediately. The server's
                // official match replaces it later.
                ApplyGameState(game);
                // Without an ocean outline (province -1) the world is the union of the provinces.
                if (_worldContinentPath == null) BuildWorldOutlineAsync();

                // Handlers are attached before joining the group so they are in place when the
                // server starts sending for this game. Each call to LoadGame attaches them again.
                signalRService.OnGameStateUpdated += HandleGameStateUpdated;
                signalRService.OnOpponentConnectionStatusChanged += HandleOpponentConnectionChanged;
                signalRService.OnGameOfficiallyStarted += HandleGameOfficiallyStarted;
                Microsoft.Maui.Networking.Connectivity.Current.ConnectivityChanged += Connectivity_ConnectivityChanged;

                // Join and ready are awaited one after the other. If either throws, the catch runs
                // and the wait for the official match never starts.
                await signalRService.JoinGameAsync(game.Id!, playerId);
                await signalRService.SendPlayerReadyAsync(game.Id!, playerId);

                // This await has no timeout. If the server never sends the official start, the
                // page keeps the locally applied match.
                var officialGame = await _gameStartTcs.Task;
                MainThread.BeginInvokeOnMainThread(() => ApplyGameState(officialGame));
            }
            catch (Exception ex)
            {
                // Any failure while applying, subscribing, joining or announcing ready ends up
                // here.
                ShowConstructorError(ex);
            }
        }

        /// <summary>
        /// بازیابی مسیر تصویر قهرمان بر اساس نوع و پروفایل (رتبه) بازیکن (DRY)
        /// </summary>
        private string GetHeroImage(HeroType hero, PlayerProfile profile)
        {
            // Asks GameDataRegistry for the hero's image at the player's level for that hero,
            // defaulting to level 1 when the profile, its HeroLevels or the hero's entry is
            // missing. An unregistered hero or any exception falls through to the fallback name.
            try
            {
                if (GameDataRegistry.Heroes.TryGetValue(hero, out var info))
                {
                    int level = 1;
                    if (profile != null && profile.HeroLevels != null && profile.HeroLevels.TryGetValue(hero, out int l))
                    {
                        level = l;
                    }
                    return info.GetImageSource(level);
                }
            }
            catch (Exception) { }

            // The fallback ignores the profile and always uses level 1. For example, a HeroType
            // named Foo gives "foo_full_level_1.png".
            string fallback = hero.ToString().ToLower() + "_full_level_1.png";
            // With no local resource base path, the bare file name is returned. Otherwise it is
            // placed under that base's "heros" folder.
            if (!string.IsNullOrEmpty(GameConfig.LocalResourceBasePath))
            {
                return Path.Combine(GameConfig.LocalResourceBasePath, "heros", fallback);
            }
            return fallback;
        }
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            await MusicService.PlayTrackAsync(MusicService.MusicType.MainMusic, true);

            // The sleep and resume handlers from OnNavigatedTo are removed here as well, so a page
            // that disappears without navigating away stops reacting to them.
            if (Window != null)
            {
                Window.Stopped -= OnAppSleeping;
                Window.Resumed -= OnAppResumed;
            }

            // Of the shown code, only OnAppResumed starts the animation timer again. Nothing shown
            // restarts the turn timer.
            _animationTimer?.Stop();
            _turnTimer?.Stop();

            // Unsubscribe from events
            signalRService.OnGameStateUpdated -= HandleGameStateUpdated;
            Microsoft.Maui.Networking.Connectivity.Current.ConnectivityChanged -= Connectivity_ConnectivityChanged;
            signalRService.OnOpponentConnectionStatusChanged -= HandleOpponentConnectionChanged;
            signalRService.OnGameOfficiallyStarted -= HandleGameOfficiallyStarted;

            // Dispose cached SKPaths
            foreach (var path in _sharedBordersCache.Values)
            {
                path?.Dispose();
            }
            // Emptying the cache after disposing means a later lookup can't return a path that was
            // already disposed.
            _sharedBordersCache.Clear();

            // Cleanup biome shaders
            foreach (var shader in _biomeShaders.Values) shader?.Dispose();
            _biomeShaders.Clear();
            foreach (var bitmap in _biomeBitmaps.Values) bitmap?.Dispose();
            _biomeBitmaps.Clear();

            // Cleanup cached map image
            _cachedMapImage?.Dispose();
            // Setting the field to null keeps later paint code from reaching the disposed image.
            _cachedMapImage = null;
        }

        /// <summary>
        /// TrySetResult rather than SetResult, so a repeated start event is ignored instead of
        /// throwing.
        /// </summary>
        private void HandleGameOfficiallyStarted(GameMatch game)
        {
            // Signal the loading spinner that we have the official game data
            _gameStartTcs.TrySetResult(game);
        }
        protected override void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);
            if (Window != null)
            {
                // Removing before adding stops repeated navigation from attaching the same handler
                // twice. A doubled handler would stop the timers or refresh the match twice per
                // event.
                Window.Stopped -= OnAppSleeping;
                Window.Resumed -= OnAppResumed;
                Window.Stopped += OnAppSleeping;
                Window.Resumed += OnAppResumed;
            }
        }

        protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
        {
            base.OnNavigatedFrom(args);
            if (Window != null)
            {
                Window.Stopped -= OnAppSleeping;
                Window.Resumed -= OnAppResumed;
            }
        }

        private void OnAppSleeping(object sender, EventArgs e)
        {
            // Both timers stop while the window is stopped, so nothing ticks or redraws in the
            // background.
            _animationTimer?.Stop();
            _turnTimer?.Stop();
        }

        private async void OnAppResumed(object sender, EventArgs e)
        {
            try
            {
                // SignalR group membership belongs to a connection, so after making sure the
                // connection is up the game group is joined again.
                if (_currentGame != null)
                {
                    // Silently ensure SignalR is connected without shutdown-cycling an already-active connection
                    await signalRService.EnsureConnectedSilentlyAsync();
                    await signalRService.JoinGameAsync(_currentGame.Id, playerId);
                }

                // The match is read again from the API so that turns played while the app slept
                // appear on the board.
                var refreshedGame = await _apiClient.GetGameMatchAsync(_currentGame.Id);
                if (refreshedGame != null)
                {
                    ApplyGameState(refreshedGame);
                    
                    // If game finished while we were away, trigger end-game popup
                    if (refreshedGame.Status == GameStatus.Player1Won || 
                        refreshedGame.Status == GameStatus.Player2Won ||
                        refreshedGame.Status == GameStatus.Draw)
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            TurnStatusLabel.Text = "پایان بازی...";
                            TurnStatusLabel.TextColor = Colors.White;
                        });

                        await Task.Delay(1000); // Small delay for smooth transition
                        await CheckForGameOverAsync(refreshedGame);
                        return;
                    }
                }

                // Resume local animations
                _animationTimer?.Start();
            }
            catch (Exception ex)
            {
                // The exception text is shown as a toast. Because the failure skips the Start call
                // below, the animation timer stays stopped.
                _ = ToastService.ShowErrorAsync($"Failed to refresh game state on resume: {ex}");
            }
        }


        private void SetupAnimationTimer()
        {
            // The timer comes from the page's Dispatcher, so Tick runs on that dispatcher's
            // thread, the same one that handles touch and invalidation.
            _animationTimer = Dispatcher.CreateTimer();
            _animationTimer.Interval = TimeSpan.FromMilliseconds(30); // 33 FPS for animations
            _animationTimer.Tick += (s, e) =>
            {
                // A redraw is requested only when something moved, so an idle board with nothing
                // selected causes no repaint per tick.
                bool needsRedraw = false;

                // Update pulsing phase for capture preview on selected province
                if (_simulatedAiSourceId.HasValue || _selectedProvinceId.HasValue)
                {
                    // Each 30 ms tick takes 2 off the phase. It reaches -600 after 300 ticks
                    // (about 9 seconds) and is reset to 0, which keeps the value bounded.
                    _animationPhase -= 2.0f; // Advance phase for marching ants dashes
                    if (_animationPhase <= -600f) _animationPhase = 0.0f; // Loop back
                    needsRedraw = true;
                }

                // Update capture burst animations
                if (_captureAnimations.Count > 0)
                {
                    var toRemove = new List<int>();
                    // The keys are copied with ToList so entries can be rewritten in place.
                    // Finished ones are collected and removed in a second pass.
                    foreach (var key in _captureAnimations.Keys.ToList())
                    {
                        // Entries at or below zero are dropped in the loop below, so after a tick
                        // the map holds only positive intensities.
                        _captureAnimations[key] -= 0.04f; // Fade out over 25 frames (~0.75 seconds)
                        if (_captureAnimations[key] <= 0)
                        {
                            toRemove.Add(key);
                        }
                    }

                    foreach (var key in toRemove)
                    {
                        _captureAnimations.Remove(key);
                    }
                    needsRedraw = true;
                }

                // Update troop gain floating text animations (fades and floats upwards)
                if (_troopGains.Count > 0)
                {
                    var toRemove = new List<int>();
                    foreach (var key in _troopGains.Keys.ToList())
                    {
                        // Alpha fades from 1.0 to 0.0 over ~33 frames (~1 second)
                        var currentTuple = _troopGains[key];
                        // The tuple is a value copy, so changes take effect only through the
                        // write-back below. Expired entries skip the write-back because they are
                        // removed anyway.
                        currentTuple.Timer -= 0.03f;
                        // Float upwards at a constant speed
                        currentTuple.YOffset -= 1.0f;

                        if (currentTuple.Timer <= 0)
                        {
                            toRemove.Add(key);
                        }
                        else
                        {
                            _troopGains[key] = currentTuple;
                        }
                    }

                    foreach (var key in toRemove)
                    {
                        _troopGains.Remove(key);
                    }
                    needsRedraw = true;
                }

                // The camera Animation already invalidates on its own frames. This keeps the timer
                // redrawing as well while the flag stays set.
                if (_isCameraAnimating)
                {
                    needsRedraw = true;
                }

                if (needsRedraw)
                {
                    _canvasView?.InvalidateSurface();
                }
            };
            _animationTimer.Start();
        }

        private Faction GetOpponentFaction()
        {
            // Any faction other than Player1 is treated as having Player1 as its opponent.
            return _myFaction == Faction.Player1 ? Faction.Player2 : Faction.Player1;
        }

        private void ApplyPlayerDetails()
        {
            if (_currentGame == null) return;

            // Blue labels always show this player and red labels the opponent, whichever slot the
            // player holds. A missing player shows "---" and zero gold.
            var me = _myFaction == Faction.Player1 ? _currentGame.Player1 : _currentGame.Player2;
            var opponent = _myFaction == Faction.Player1 ? _currentGame.Player2 : _currentGame.Player1;

            // Names go to TruncateName with a limit of 10.
            OpponentNameLabel.Text = UIHelper.TruncateName(opponent?.Name ?? "---", 10);
            PlayerNameLabel.Text = UIHelper.TruncateName(me?.Name ?? "---", 10);
            RedGoldLabel.Text = UIHelper.FormatNumber(opponent?.Gold ?? 0);
            BlueGoldLabel.Text = UIHelper.FormatNumber(me?.Gold ?? 0);
            UIHelper.SetAvatarIfValid(OpponentAvatarImage, opponent?.DisplayAvatar ?? string.Empty);
            UIHelper.SetAvatarIfValid(PlayerAvatarImage, me?.DisplayAvatar ?? string.Empty);
        }

        private void UpdateTurnStatusUI()
        {
            // The update is marshalled to the main thread so callers on other threads can use it.
            // The null check covers calls made before the XAML tree exists.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (TurnStatusLabel == null) return;
                // Processing takes priority over the plain "your turn" text. During the opponent's
                // turn the processing flag has no effect on the label.
                if (_isProcessingAction && _isPlayersTurn)
                {
                    TurnStatusLabel.Text = "در حال پردازش...";
                    TurnStatusLabel.TextColor = Colors.Orange;
                }
                else if (_isPlayersTurn)
                {
                    TurnStatusLabel.Text = "نوبت شما";
                    TurnStatusLabel.TextColor = Colors.LightGreen;
                }
                else
                {
                    TurnStatusLabel.Text = "نوبت دشمن";
                    TurnStatusLabel.TextColor = Colors.OrangeRed;
                }
            });
        }

        /// <summary>
        /// Counting and summing run on the calling thread, and only the label and container updates
        /// go to the main thread.
        /// </summary>
        private void UpdateScoreboard()
        {
            var opponentFaction = GetOpponentFaction();
            int myProvinces = 0;
            int opponentProvinces = 0;
            var myTroopCounts = new Dictionary<string, int>();
            var opponentTroopCounts = new Dictionary<string, int>();

            myProvinces = _provinces.Count(p => p.Faction == _myFaction);
            // Provinces of any other faction, such as neutral ones, are counted for neither side.
            opponentProvinces = _provinces.Count(p => p.Faction == opponentFaction);

            // 2. Aggregate Troops by type
            foreach (var province in _provinces.Where(p => p.Faction == _myFaction))
            {
                if (province.Troops == null) continue;
                foreach (var troop in province.Troops)
                {
                    if (!myTroopCounts.ContainsKey(troop.Key)) myTroopCounts[troop.Key] = 0;
                    // Troop counts are summed by troop key across provinces. For example, {"a":3}
                    // and {"a":2,"b":1} give a=5 and b=1.
                    myTroopCounts[troop.Key] += troop.Value;
                }
            }

            foreach (var province in _provinces.Where(p => p.Faction == opponentFaction))
            {
                if (province.Troops == null) continue;
                foreach (var troop in province.Troops)
                {
                    if (!opponentTroopCounts.ContainsKey(troop.Key)) opponentTroopCounts[troop.Key] = 0;
                    opponentTroopCounts[troop.Key] += troop.Value;
                }
            }

            // 3. Update UI
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (BlueProvincesLabel != null) BlueProvincesLabel.Text = myProvinces.ToString();
                if (RedProvincesLabel != null) RedProvincesLabel.Text = opponentProvinces.ToString();

                // Level badges come from this player's TroopLevels, so they are shown on the blue
                // side only.
                UpdateTroopsContainer(BlueTroopsContainer, myTroopCounts, "#90caf9", showLevels: true);
                UpdateTroopsContainer(RedTroopsContainer, opponentTroopCounts, "#ff8a80", showLevels: false);
            });
        }

        private void UpdateTroopsContainer(HorizontalStackLayout container, Dictionary<string, int> troops, string colorHex, bool showLevels = false)
        {
            if (container == null) return;
            // The container is emptied and rebuilt from scratch on every scoreboard update.
            container.Children.Clear();

            // An empty troop map still shows a placeholder icon with a "0" count in the side's
            // colour.
            if (troops.Count == 0)
            {
                container.Children.Add(new Label
                {
                    Text = "\uE946",
                    FontFamily = "RPGAwesome",
                    FontSize = 11,
                    VerticalOptions = LayoutOptions.Center
                });
                container.Children.Add(new Label
                {
                    Text = "0",
                    TextColor = Color.Parse(colorHex),
                    FontSize = 11,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center
                });
                return;
            }

            // Sort troops descending by numeric count
            var sortedTroops = troops.OrderByDescending(x => x.Value);

            foreach (var troop in sortedTroops)
            {
                string icon = UIHelper.GetTroopIcon(troop.Key);

                var itemLayout = new HorizontalStackLayout
                {
                    Spacing = 2,
                    VerticalOptions = LayoutOptions.Center
                };

                // Icon
                itemLayout.Children.Add(new Label
                {
                    Text = icon,
                    FontFamily = "RPGAwesome",
                    FontSize = 11,
                    TextColor = Color.Parse("#F5E6C8"),
                    VerticalOptions = LayoutOptions.Center
                });

                // Level badge for owned troops
                if (showLevels)
                {
                    // The player's slot is picked again from _myFaction for each troop. A troop
                    // missing from TroopLevels shows level 1.
                    var profile = _myFaction == Faction.Player1 ? _currentGame?.Player1 : _currentGame?.Player2;
                    int troopLevel = 1;
                    if (profile?.TroopLevels != null && profile.TroopLevels.TryGetValue(troop.Key, out int l))
                        troopLevel = l;

                    // The negative top margin lifts the badge slightly above the icon's line.
                    var levelBadge = new Border
                    {
                        Stroke = Colors.Transparent,
                        BackgroundColor = Color.Parse("#66000000"),
                        StrokeShape = new RoundRectangle { CornerRadius = 8 },
                        Padding = new Thickness(3, 0),
                        HeightRequest = 12,
                        MinimumWidthRequest = 12,
                        VerticalOptions = LayoutOptions.Start,
                        Margin = new Thickness(0, -2, 0, 0),
                        Content = new Label
                        {
                            Text = troopLevel.ToString(),
                            TextColor = Colors.White,
                            FontSize = 8,
                            FontAttributes = FontAttributes.Bold,
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Center
                        }
                    };
                    itemLayout.Children.Add(levelBadge);
                }

                // Each troop adds two children: the icon group and a count label, whose right
                // margin of 6 separates it from the next troop.
                container.Children.Add(itemLayout);

                // Count
                container.Children.Add(new Label
                {
                    Text = UIHelper.FormatNumber(troop.Value),
                    TextColor = Color.Parse(colorHex),
                    FontSize = 11,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 0, 6, 0)
                });
            }
        }

        private void OnZoomInTapped(object sender, EventArgs e)
        {
            // Zooms by 1.3 about the screen centre. Zoom-out uses the reciprocal, so in then out
            // returns to the same scale unless a clamp cut in (for example 1 → 1.3 → 1). Any
            // exception is swallowed.
            try { AdjustZoom(1.3f, _screenWidth / 2f, _screenHeight / 2f); } catch (Exception) { }
        }

        private void OnZoomOutTapped(object sender, EventArgs e)
        {
            try { AdjustZoom(1.0f / 1.3f, _screenWidth / 2f, _screenHeight / 2f); } catch (Exception) { }
        }

        private void OnFitScreenTapped(object sender, EventArgs e)
        {
            // Starts the same animated fit that ResetCamera uses, or does nothing before the
            // screen size is known.
            try { ResetCamera(); } catch (Exception) { }
        }

        /// <summary>
        /// Returns the smallest scale at which the doubled world outline still covers the whole
        /// screen, or MinScale until the outline and screen size are known.
        /// </summary>
        private float GetMinScale()
        {
            // MinScale is used until the world path and screen size are known.
            float minS = MinScale;
            if (_worldContinentPath != null && !_worldContinentPath.IsEmpty && _screenWidth > 0 && _screenHeight > 0)
            {
                var bounds = _worldContinentPath.Bounds;
                float scaledLeft = bounds.Left * 2 + MapCustomOffsetX;
                float scaledRight = bounds.Right * 2 + MapCustomOffsetX;
                float scaledTop = bounds.Top * 2 + MapCustomOffsetY;
                float scaledBottom = bounds.Bottom * 2 + MapCustomOffsetY;

                // The custom offset is added to both edges, so it cancels out of the width and
                // height.
                float w = scaledRight - scaledLeft;
                float h = scaledBottom - scaledTop;

                if (w > 0 && h > 0)
                {
                    float minScaleW = _screenWidth / w;
                    float minScaleH = _screenHeight / h;
                    // Math.Max makes the map cover the screen in both directions. For example, an
                    // outline of 1000×500 path units becomes 2000×1000, and on a 1000×800 screen
                    // that gives max(0.5, 0.8) = 0.8.
                    minS = Math.Max(minScaleW, minScaleH);
                }
            }
            return minS;
        }

        private void AdjustZoom(float factor, float pivotX, float pivotY)
        {
            try
            {
                // Without a screen size there is no pivot or clamp range, so the call does
                // nothing.
                if (_screenWidth <= 0 || _screenHeight <= 0) return;
                if (float.IsNaN(factor) || float.IsInfinity(factor)) return;

                float oldScale = _currentScale;
                // A non-positive scale is replaced by MinScale so the scale ratio below can't
                // divide by zero.
                if (oldScale <= 0) oldScale = MinScale;

                // محاسبه مقیاس جدید و محدود سازی با GetMinScale
                float newScale = Math.Clamp(_currentScale * factor, GetMinScale(), MaxScale);

                if (float.IsNaN(newScale) || float.IsInfinity(newScale)) return;

                _currentScale = newScale;

                // محاسبه نسبت تغییر مقیاس
                float scaleRatio = _currentScale / oldScale;

                if (float.IsNaN(scaleRatio) || float.IsInfinity(scaleRatio)) return;

                // تنظیم پن نسبت به مرکز صفحه
                _panX = pivotX - (pivotX - _panX) * scaleRatio;
                _panY = pivotY - (pivotY - _panY) * scaleRatio;

                // محدود سازی دوربین
                ClampCamera();

                _canvasView?.InvalidateSurface();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Bounds the pan so the doubled outline's edges stay tied to the screen edges. minPan puts
        /// the left or top edge at 0, and maxPan puts the right or bottom edge at the far screen
        /// edge.
        /// </summary>
        private void ClampCamera()
        {
            try
            {
                // Without an outline or screen size, the camera is left unbounded.
                if (_worldContinentPath == null || _worldContinentPath.IsEmpty || _screenWidth <= 0 || _screenHeight <= 0) return;

                // ابعاد مجموعه جزایر از Skia Path
                var bounds = _worldContinentPath.Bounds;
                float scaledLeft = bounds.Left * 2 + MapCustomOffsetX;
                float scaledRight = bounds.Right * 2 + MapCustomOffsetX;
                float scaledTop = bounds.Top * 2 + MapCustomOffsetY;
                float scaledBottom = bounds.Bottom * 2 + MapCustomOffsetY;

                float scaledWidth = (scaledRight - scaledLeft) * _currentScale;
                float scaledHeight = (scaledBottom - scaledTop) * _currentScale;

                // محور افقی: اگر عرض نقشه بزرگتر از پهنای ناحیه قابل مشاهده باشد
                if (scaledWidth >= _screenWidth)
                {
                    float maxPanX = _screenWidth - (scaledRight * _currentScale);
                    float minPanX = -(scaledLeft * _currentScale);
                    // When the map is wider, maxPan is below minPan and the map must cover the
                    // screen. For example, edges 0..2000 at scale 0.8 on a 1000-wide screen give
                    // pan in [−600, 0].
                    _panX = Math.Clamp(_panX, Math.Min(maxPanX, minPanX), Math.Max(maxPanX, minPanX));
                }
                else
                {
                    // اگر عرض نقشه کوچکتر از پهنای صفحه باشد، آن را در مرکز قرار بده
                    float minPanX = -(scaledLeft * _currentScale);
                    float maxPanX = _screenWidth - (scaledRight * _currentScale);
                    // Min and Max make the interval independent of argument order. When the map is
                    // narrower than the screen, this range keeps it wholly on screen wherever it
                    // is placed.
                    _panX = Math.Clamp(_panX, Math.Min(minPanX, maxPanX), Math.Max(minPanX, maxPanX));
                }

                // محور عمودی: اگر ارتفاع نقشه بزرگتر از طول صفحه باشد
                if (scaledHeight >= _screenHeight)
                {
                    float maxPanY = _screenHeight - (scaledBottom * _currentScale);
                    float minPanY = -(scaledTop * _currentScale);
                    _panY = Math.Clamp(_panY, Math.Min(maxPanY, minPanY), Math.Max(maxPanY, minPanY));
                }
                else
                {
                    // اگر ارتفاع نقشه کوچکتر از طول صفحه باشد، آن را در مرکز قرار بده
                    float minPanY = -(scaledTop * _currentScale);
                    float maxPanY = _screenHeight - (scaledBottom * _currentScale);
                    _panY = Math.Clamp(_panY, Math.Min(minPanY, maxPanY), Math.Max(minPanY, maxPanY));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Does nothing until the screen size is known. Otherwise it computes a target view and
        /// animates to it over 2.5 seconds.
        /// </summary>
        private void ResetCamera()
        {
            if (_screenWidth <= 0 || _screenHeight <= 0) return;

            // Only provinces with a non-empty path and a non-negative faction count toward the
            // fitted area.
            var provincesWithPath = _provinces.Where(p => p.Path != null && !p.Path.IsEmpty && p.Faction >= 0).ToList();

            float targetScale;
            float targetPanX;
            float targetPanY;

            if (provincesWithPath.Any())
            {
                float minX = float.MaxValue, minY = float.MaxValue;
                float maxX = float.MinValue, maxY = float.MinValue;

                foreach (var p in provincesWithPath)
                {
                    var bounds = p.Path.Bounds;
                    float scaledLeft = bounds.Left * 2 + MapCustomOffsetX;
                    float scaledRight = bounds.Right * 2 + MapCustomOffsetX;
                    float scaledTop = bounds.Top * 2 + MapCustomOffsetY;
                    float scaledBottom = bounds.Bottom * 2 + MapCustomOffsetY;

                    if (scaledLeft < minX) minX = scaledLeft;
                    if (scaledRight > maxX) maxX = scaledRight;
                    if (scaledTop < minY) minY = scaledTop;
                    if (scaledBottom > maxY) maxY = scaledBottom;
                }

                // Add 100px horizontal and vertical padding in map coordinates before fitting the map
                float padding = 100f;
                minX -= padding;
                minY -= padding;
                maxX += padding;
                maxY += padding;

                float centralWidth = maxX - minX;
                float centralHeight = maxY - minY;

                // Calculate the scale to fit the padded aggregate map bounds, then zoom in by a fixed factor
                float scale = Math.Min(_screenWidth / centralWidth, _screenHeight / centralHeight);
                // The padded area is fitted and then scaled up by 1.69. For example, union bounds
                // 0..2000 × 0..1000 pad to 2200×1200; on a 1000×800 screen that gives min(0.4545,
                // 0.667) × 1.69 ≈ 0.768.
                targetScale = scale * 1.69f;

                targetScale = Math.Clamp(targetScale, GetMinScale(), MaxScale);

                float centralX = minX + (centralWidth / 2f);
                float centralY = minY + (centralHeight / 2f);

                targetPanX = (_screenWidth / 2f) - (centralX * targetScale);
                // The padded area's centre is placed at the screen centre. In the example above,
                // the centre (1000, 500) gives pan (500 − 768, 400 − 384) = (−268, 16).
                targetPanY = (_screenHeight / 2f) - (centralY * targetScale);
            }
            else
            {
                // Standard world fit if provinces are not loaded yet
                targetScale = (_screenWidth * 0.9f) / WorldWidth;
                targetScale = Math.Clamp(targetScale, GetMinScale(), MaxScale);
                targetPanX = (_screenWidth - (WorldWidth * targetScale)) / 2f;
                targetPanY = (_screenHeight - (WorldHeight * targetScale)) / 2f;
            }

            float startScale;
            float startPanX;
            float startPanY;

            // This flag blocks all touch input until the animation finishes or the fallback below
            // clears it.
            _isCameraAnimating = true;

            if (_isFirstRender)
            {
                // Dramatic Zoom-In intro sequence
                // Start zoomed out, centered on a fixed map point
                float cx = 1872f;
                float cy = -759f;

                // The intro starts at 0.6 × GetMinScale with the fixed point (cx, cy) at the
                // screen centre, then animates to the target view.
                startScale = GetMinScale() * 0.6f;
                startPanX = (_screenWidth / 2f) - (cx * startScale);
                startPanY = (_screenHeight / 2f) - (cy * startScale);
            }
            else
            {
                startScale = _currentScale;
                startPanX = _panX;
                startPanY = _panY;
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Using Animation for smoother per-frame speed control
                var animation = new Animation(v =>
                {
                    _currentScale = startScale + (targetScale - startScale) * (float)v;
                    _panX = startPanX + (targetPanX - startPanX) * (float)v;
                    _panY = startPanY + (targetPanY - startPanY) * (float)v;
                    _canvasView?.InvalidateSurface();
                }, 0, 1);

                // 2.5 seconds total animation duration with CubicInOut easing for slow, cinematic motion
                animation.Commit(this, "IntroCameraAnim", 16, 2500, Easing.CubicInOut, (v, c) => _isCameraAnimating = false);
            });

            // A 3-second fallback clears the flag even if the finish callback never runs, so touch
            // can't stay blocked.
            _ = Task.Delay(3000).ContinueWith(_ => _isCameraAnimating = false);
        }
        private void OnCanvasTouch(object sender, SKTouchEventArgs e)
        {
            // During a camera animation or while the bottom sheet is open, touches are consumed
            // and ignored, and the pointer map is not updated.
            if (_isCameraAnimating || ActionBottomSheet.IsVisible)
            {
                e.Handled = true;
                return;
            }

            // Marking the event handled lets the SkiaSharp canvas keep sending Moved and Released
            // events for this touch.
            e.Handled = true;

            switch (e.ActionType)
            {
                case SKTouchAction.Pressed:
                    _touchPoints[e.Id] = e.Location;
                    // The first finger starts a pan and a tap candidate. The second switches to
                    // pinch and records the start distance and scale. A third finger changes
                    // neither mode.
                    if (_touchPoints.Count == 1)
                    {
                        _isPanning = true;
                        _lastPanPoint = e.Location;
                        _touchStartLocation = e.Location;
                        _isTap = true;
                    }
                    else if (_touchPoints.Count == 2)
                    {
                        _isPanning = false;
                        _isPinching = true;
                        _isTap = false;
                        var points = _touchPoints.Values.ToArray();
                        _pinchStartDistance = (float)Math.Sqrt(Math.Pow(points[0].X - points[1].X, 2) + Math.Pow(points[0].Y - points[1].Y, 2));
                        _pinchStartScale = _currentScale;
                    }
                    break;

                case SKTouchAction.Moved:
                    // Moves from pointers that were never recorded as pressed are ignored.
                    if (_touchPoints.ContainsKey(e.Id))
                    {
                        _touchPoints[e.Id] = e.Location;

                        if (_isTap)
                        {
                            var dx = e.Location.X - _touchStartLocation.X;
                            var dy = e.Location.Y - _touchStartLocation.Y;
                            var distance = Math.Sqrt(dx * dx + dy * dy);

                            // Discard as tap if movement exceeds a small radius
                            float tapThreshold = MaxScale * (this.GetVisualElementWindow()?.RequestDisplayDensity() ?? 1.0f);
                            if (distance > tapThreshold)
                            {
                                _isTap = false;
                            }
                        }

                        if (_isPanning && _touchPoints.Count == 1)
                        {
                            // Panning adds the finger's delta since the last move, then clamps and
                            // redraws.
                            _panX += e.Location.X - _lastPanPoint.X;
                            _panY += e.Location.Y - _lastPanPoint.Y;
                            _lastPanPoint = e.Location;
                            ClampCamera();
                            _canvasView?.InvalidateSurface();
                        }
                        else if (_isPinching && _touchPoints.Count == 2)
                        {
                            var points = _touchPoints.Values.ToArray();
                            var currentDistance = (float)Math.Sqrt(Math.Pow(points[0].X - points[1].X, 2) + Math.Pow(points[0].Y - points[1].Y, 2));
                            var midX = (points[0].X + points[1].X) / 2f;
                            var midY = (points[0].Y + points[1].Y) / 2f;

                            if (_pinchStartDistance > 0)
                            {
                                // The target scale is measured from the pinch start, so errors
                                // don't build up over many moves. For example, start distance 200
                                // at scale 1 and current distance 300 give 1.5; at a current scale
                                // of 1.2, AdjustZoom receives a factor of 1.25.
                                float newScale = _pinchStartScale * (currentDistance / _pinchStartDistance);
                                AdjustZoom(newScale / _currentScale, midX, midY);
                            }
                        }
                    }
                    break;

                case SKTouchAction.Released:
                case SKTouchAction.Cancelled:
                    // Only Released fires a tap, not Cancelled, and only if no second finger
                    // landed and the finger stayed within the threshold.
                    if (_isTap && e.ActionType == SKTouchAction.Released)
                    {
                        // Touch flow doesn't carry movement history, so taps are validated via the Moved tap-discard threshold
                        HandleTap(e.Location);
                    }

                    _touchPoints.Remove(e.Id);
                    // When one of two fingers lifts, panning resumes from the remaining finger's
                    // last point so the map doesn't jump. A tap stays cancelled.
                    if (_touchPoints.Count == 1)
                    {
                        _isPinching = false;
                        _isPanning = true;
                        _lastPanPoint = _touchPoints.Values.First();
                    }
                    else if (_touchPoints.Count == 0)
                    {
                        _isPanning = false;
                        _isPinching = false;
                    }
                    break;
            }
        }

    }
}
