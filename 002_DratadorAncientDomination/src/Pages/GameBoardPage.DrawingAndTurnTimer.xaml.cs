/*
 * Draws the game board on a SkiaSharp canvas, runs the 60-second turn countdown, and handles
 * surrender and the end-of-game flow for GameBoardPage. Painting applies the camera pan and zoom,
 * then a fixed map offset and a 2x scale, and draws the cached map, highlights, troop-gain labels,
 * province info in two passes and movement arrows. The countdown is anchored to a UTC start time,
 * and each tick recomputes the remaining seconds to drive a bar, a circular dash offset, a label,
 * three color zones and a blink. The flags _isPlayersTurn, _isAiTurnInProgress and
 * _isProcessingAction gate surrender and timeout handling, while _hasNavigatedToResults and
 * _isLeavingGameBoard make game over run once and drop later state updates. Game over unsubscribes
 * the live events, plays a sound, may show a chest modal that waits on a TaskCompletionSource, and
 * then navigates to the results page.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Services;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Microsoft.Maui.ApplicationModel;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using Microsoft.Maui.Graphics;
using Dispatcher = Microsoft.Maui.Dispatching.Dispatcher;
using Color = Microsoft.Maui.Graphics.Color;

namespace Dratador.AncientDomination.Pages
{
    public partial class GameBoardPage : ContentPage
    {
        // ==============================================================
        // نقشه جهان (Canvas Drawing with SkiaSharp)
        // ==============================================================
        private void OnCanvasPaintSurface(object? sender, SKPaintSurfaceEventArgs e)
        {
            // Any exception during drawing is caught and shown as a toast with its message, so a
            // failing paint does not crash the page; each failing paint posts one toast.
            try
            {
                var canvas = e.Surface.Canvas;
                var info = e.Info;
                canvas.Clear(SKColor.Parse("#0a1e33"));

                // The canvas pixel size is kept for ResetCamera and for the progress bar width in
                // UpdateTimerUI, which divides it by display density.
                _screenWidth = info.Width;
                _screenHeight = info.Height;

            // Until textures are loaded only a centered loading message is drawn, and
            // _isFirstRender stays true, so the camera is not reset yet.
            if (!_texturesLoaded)
            {
                using var paint = new SKPaint { Color = SKColors.White, IsAntialias = true };
                using var font = new SKFont { Size = 40f, Typeface = _persianTypeface };
                canvas.DrawText("در حال بارگذاری نقشه...", info.Width / 2, info.Height / 2, SKTextAlign.Center, font, paint);
                return;
            }

            // The camera reset runs once, on the first frame after loading that has a non-zero
            // surface, because it needs the real screen size.
            if (_isFirstRender && _screenWidth > 0 && _screenHeight > 0)
            {
                ResetCamera();
                _isFirstRender = false;
            }

            // The matching Restore near the end of the try block undoes the camera and map
            // transforms applied below.
            canvas.Save();
            
            // 1. Apply Camera transformation
            canvas.Translate(_panX, _panY);
            canvas.Scale(_currentScale);
            
            // 2. Apply Map Baseline Scale & Offset
            canvas.Translate(MapCustomOffsetX, MapCustomOffsetY);
            // Transforms compose in order, so a map point x lands at panX + currentScale *
            // (MapCustomOffsetX + 2 * x); for example panX 100, scale 1.5, offset 10 and x 50 give
            // 100 + 1.5 * (10 + 100) = 265 pixels.
            canvas.Scale(2f);

                // 2. Render the deep blue cached texture instead of the Earth picture
                if (_isMapCacheDirty)
                {
                    // The cache is rebuilt lazily on the first paint after it is marked dirty, at
                    // most once per frame.
                    UpdateMapCache();
                }
                if (_cachedMapImage != null && _worldContinentPath != null && !_worldContinentPath.IsEmpty)
                {
                    // The cached image is stretched to the continent path's bounds, so it sits in
                    // the same map coordinates as the province paths drawn on top.
                    canvas.DrawImage(_cachedMapImage, _worldContinentPath.Bounds);
                }
                else
                {
                    // Fallback just in case cache fails
                    if (_earthBackgroundBitmap != null && _worldContinentPath != null)
                    {
                        // Without a cached image, the earth bitmap and the continent outline are
                        // drawn independently, each only when its data is present.
                        canvas.DrawBitmap(_earthBackgroundBitmap, _worldContinentPath.Bounds);
                    }
                    if (_worldContinentPath != null && !_worldContinentPath.IsEmpty)
                    {
                        canvas.DrawPath(_worldContinentPath, _continentOuterBorderPaint);
                    }
                }
                // --- متغیرهای اشتراکی Selected Province و Simulated AI Values ---
                Province? sel = _selectedProvinceId.HasValue ? _provincesDict.GetValueOrDefault(_selectedProvinceId.Value) : null;

                // Simulated AI Pulse هدف
                if (_simulatedAiSourceId.HasValue)
                {
                    var srcPov = _provincesDict.GetValueOrDefault(_simulatedAiSourceId.Value);
                    if (srcPov != null)
                    {
                        // pulseFactor swings between 0 and 1 from the millisecond tick count, with
                        // a period of about 2π × 150 ≈ 942 ms; at factor 0.5 the stroke is 6 wide
                        // and the radius is 28 + MaxScale × 0.5.
                        float pulseFactor = 0.5f * (1 + (float)Math.Sin(Environment.TickCount / 150.0));
                        _pulsePaint.StrokeWidth = 6f * pulseFactor + 3f;
                        canvas.DrawCircle(srcPov.CentroidX, srcPov.CentroidY, 28f + MaxScale * pulseFactor, _pulsePaint);
                    }
                }
                    // Fill & DashEffect envelope for Selected Province
                    if (sel != null && sel.Path != null)
                    {
                        // Save and Restore keep the selection drawing from leaving any canvas
                        // state behind for the province labels that follow.
                        canvas.Save();
                        _fillHiPaint.Color = sel.Color.WithAlpha(170);
                        canvas.DrawPath(sel.Path, _fillHiPaint);
                        
                        // The dash phase follows _animationPhase at half speed, so the gold dashes
                        // crawl along the border from frame to frame.
                        using var dashEffect = SKPathEffect.CreateDash(new[] { 6f, 4f }, _animationPhase * 0.5f);
                        _goldStrokePaint.PathEffect = dashEffect;
                        canvas.DrawPath(sel.Path, _goldStrokePaint);
                        // The dash effect is disposed when this block ends, so the shared gold
                        // paint must not keep a reference to it.
                        _goldStrokePaint.PathEffect = null;

                        canvas.Restore();
                        
                        // رسم لیبل برای استان انتخاب شده
                        UIHelper.DrawProvinceStackedInfo(canvas, sel, _myFaction, _labelFont, sel.Faction == _myFaction);
                    }
                    // Gain entries are keyed by province id; unknown ids and provinces not owned
                    // by either player are skipped.
                    foreach (var gain in _troopGains)
                    {
                        var p = _provincesDict.GetValueOrDefault(gain.Key);
                        if (p != null && (p.Faction == Faction.Player1 || p.Faction == Faction.Player2))
                        {
                            // Alpha is clamped to 0..1 and scaled to a byte, so 0.5 gives 127.
                            // YOffset moves the text from 28 units above the centroid.
                            byte alpha = (byte)(Math.Clamp(gain.Value.Timer, 0f, 1.0f) * 255);
                            _gainPaint.Color = SKColor.Parse("#4caf50").WithAlpha(alpha);
                            canvas.DrawText(gain.Value.Text, p.CentroidX, p.CentroidY - 28f + gain.Value.YOffset, SKTextAlign.Center, _gainFont, _gainPaint);
                        }
                    }

                    // Draw all provinces: Neutral & Non-Capital without Heroes
                    var drawnRects = new List<SKRect>();

                    // Both passes share drawnRects, which DrawProvinceStackedInfo receives each
                    // time; ordinary provinces go first, so capitals and hero provinces are
                    // painted over them.
                    foreach (var p in _provinces)
                    {   
                        // Fully transparent provinces, factions other than Neutral, Player1 and
                        // Player2, and provinces without a path are skipped in both passes.
                        if (p.Color.Alpha == 0) continue;
                        if (p.Faction != Faction.Neutral && p.Faction != Faction.Player1 && p.Faction != Faction.Player2) continue;
                        if (p.Path == null || p.Path.IsEmpty) continue;

                        // A province counts as holding a hero only if that player's hero is alive
                        // and stands on it.
                        bool heroPresent = (_currentGame.Player1 != null && _currentGame.Player1.IsHeroAlive && _currentGame.Player1.HeroProvinceId == p.Id) || 
                                           (_currentGame.Player2 != null && _currentGame.Player2.IsHeroAlive && _currentGame.Player2.HeroProvinceId == p.Id);

                        // Capitals and provinces holding a living hero are left for the second
                        // pass.
                        if (!p.IsCapital && !heroPresent)
                        {
                            bool iOwnThis = (p.Faction == _myFaction);
                            UIHelper.DrawProvinceStackedInfo(canvas, p, _myFaction, _labelFont, iOwnThis, false, null, null, drawnRects);
                        }
                    }

                    // Draw all Capitals (Roman, Alien, Neutral) with Hero avatars
                    foreach (var p in _provinces)
                    {   
                        if (p.Color.Alpha == 0) continue;
                        if (p.Faction != Faction.Neutral && p.Faction != Faction.Player1 && p.Faction != Faction.Player2) continue;
                        if (p.Path == null || p.Path.IsEmpty) continue;

                        SKBitmap? hBitmap = null;
                        string? hIcon = null;

                        // Player1 is checked first, so if both heroes stand in one province only
                        // Player1's icon is shown.
                        if (_currentGame.Player1 != null && _currentGame.Player1.IsHeroAlive && _currentGame.Player1.HeroProvinceId == p.Id)
                        {
                            hBitmap = _heroBitmap;
                            if (GameDataRegistry.Heroes.TryGetValue(_currentGame.Player1.HeroType, out var heroInfo)) hIcon = heroInfo.Icon;
                        }
                        else if (_currentGame.Player2 != null && _currentGame.Player2.IsHeroAlive && _currentGame.Player2.HeroProvinceId == p.Id)
                        {
                            hBitmap = _heroBitmap;
                            if (GameDataRegistry.Heroes.TryGetValue(_currentGame.Player2.HeroType, out var heroInfo)) hIcon = heroInfo.Icon;
                        }

                        // Here hero presence depends on a bitmap or a registry icon being found,
                        // not only on the hero's position.
                        bool heroPresent = (hBitmap != null || hIcon != null);

                        if (p.IsCapital || heroPresent)
                        {
                            bool iOwnThis = (p.Faction == _myFaction);
                            UIHelper.DrawProvinceStackedInfo(canvas, p, _myFaction, _labelFont, iOwnThis, false, hBitmap, hIcon, drawnRects);
                        }
                    }

                    // خط تیره چرخان برای مسیر شبیه سازی ماشین هدف
                    if (_simulatedAiSourceId.HasValue && _simulatedAiTargetId.HasValue)
                    {
                        // The simulated AI arrow is drawn only when both ends resolve to
                        // provinces: orange for an attack, green otherwise.
                        var src = _provincesDict.GetValueOrDefault(_simulatedAiSourceId.Value);
                        var tgt = _provincesDict.GetValueOrDefault(_simulatedAiTargetId.Value);
                        if (src != null && tgt != null)
                        {
                            var color = _simulatedAiIsAttack ? SKColor.Parse("#ff5722") : SKColor.Parse("#4caf50");
                            SkiaGraphicsHelper.DrawArrow(canvas, src.CentroidX, src.CentroidY, tgt.CentroidX, tgt.CentroidY, color, _animationPhase);
                        }
                    }

                    // 5. رسم فلش مسیر حرکت برای استان انتخاب شده
                    if (sel != null)
                    {
                        // Each neighbor of the selection in one of the three drawn factions gets
                        // an arrow: blue when it has the selection's faction, red for any other.
                        foreach (int nId in sel.NeighborIds)
                        {
                            Province? neighbor = _provincesDict.GetValueOrDefault(nId);
                            if (neighbor != null && (neighbor.Faction == Faction.Neutral || neighbor.Faction == Faction.Player1 || neighbor.Faction == Faction.Player2))
                            {
                            var nArrowColor = neighbor.Faction == sel.Faction ? SKColor.Parse("#2196F3") : SKColor.Parse("#F44336");
                            SkiaGraphicsHelper.DrawArrow(canvas, sel.CentroidX, sel.CentroidY, neighbor.CentroidX, neighbor.CentroidY, nArrowColor, _animationPhase);
                            }
                        }
                    }

                // Returns the canvas to the state saved before the camera transforms.
                canvas.Restore();
            }
            catch (Exception ex)
            {
                MainThread.BeginInvokeOnMainThread(async () => await Services.ToastService.ShowErrorAsync($"Canvas Draw Error: {ex.Message}"));
            }
        }

        // ==============================================================
        // تسلیم و خروج (Surrender & Exit)

        protected override bool OnBackButtonPressed()
        {
            // The hardware back button runs the same surrender flow and returns true so the page
            // is not popped; when the guard in OnSurrenderTapped rejects, back does nothing.
            OnSurrenderTapped(this, EventArgs.Empty);
            return true; // Tell system we handled the back gesture
        }

        private void OnSurrenderTapped(object? sender, EventArgs e)
        {
            // Surrender is only offered on the player's own turn, while no AI turn or other action
            // is running.
            if (!_isPlayersTurn || _isAiTurnInProgress || _isProcessingAction) return;
            
            // Opacity is set to 0 before the dialog becomes visible so the fade starts from
            // invisible; the fade is not awaited.
            SurrenderConfirmDialog.Opacity = 0;
            SurrenderConfirmDialog.IsVisible = true;
            SurrenderConfirmDialog.FadeTo(1.0, 200, Easing.CubicOut);
        }

        private async void OnCancelSurrenderClicked(object? sender, EventArgs e)
        {
            // The dialog is hidden only after the fade-out completes.
            await SurrenderConfirmDialog.FadeTo(0.0, 200, Easing.CubicIn);
            SurrenderConfirmDialog.IsVisible = false;
        }

        private async void OnConfirmSurrenderClicked(object? sender, EventArgs e)
        {
            // The flag blocks a double confirmation; on success it is left set, so later actions
            // stay blocked.
            if (_isProcessingAction) return;
            _isProcessingAction = true;

            await SurrenderConfirmDialog.FadeTo(0.0, 200, Easing.CubicIn);
            SurrenderConfirmDialog.IsVisible = false;

            try
            {
                // The countdown is stopped before the request so a timeout cannot fire while the
                // surrender is in flight.
                _turnTimer?.Stop();
                TurnStatusLabel.Text = "در حال اعلام تسلیم...";
                TurnStatusLabel.TextColor = Colors.Orange;

                // Success does not navigate here; the page stays as it is with the timer stopped.
                await _apiClient.SurrenderGameAsync(_currentGame.Id, playerId);
            }
            catch (Exception ex)
            {
                // The full exception is toasted without waiting, then a generic connection message
                // is awaited.
                _ = Services.ToastService.ShowErrorAsync($"Surrender API error: {ex}");
                await Services.ToastService.ShowErrorAsync("خطا در برقراری ارتباط با سرور!");
                _isProcessingAction = false;
                // The countdown resumes from the original turn start, so the player gets back only
                // the time left; if a full minute has already passed, StartTurnTimer re-anchors to
                // now.
                StartTurnTimer(_turnStartedAtUtc);
            }
        }

        private async Task CheckForGameOverAsync(GameMatch? game)
        {
            // Null or in-progress games return at once; both flags are set before any await, so a
            // second call made during the awaits below exits immediately.
            if (game == null || game.Status == GameStatus.InProgress) return;
            if (_hasNavigatedToResults || _isLeavingGameBoard) return;
            _hasNavigatedToResults = true;
            _isLeavingGameBoard = true;

            try
            {
                _turnTimer?.Stop();
                
                // Stop animation timer to free CPU and prevent UI lag
                _animationTimer?.Stop();

                // --- ۱. خاموش کردن شنود کننده‌های زنده SignalR و بازی قبل از ناوبری ---
                signalRService.OnGameStateUpdated -= HandleGameStateUpdated;
                // Unsubscribing before the awaits stops new state updates and connectivity
                // callbacks while the results are being shown.
                signalRService.OnOpponentConnectionStatusChanged -= HandleOpponentConnectionChanged;
                Connectivity.Current.ConnectivityChanged -= Connectivity_ConnectivityChanged;

                // 2. Build the results view model
                var resultsViewModel = new GameResultsViewModel(game, playerId);

                // پخش موسیقی بلافاصله در پس‌زمینه به محض حل شدن نتیجه
                if (resultsViewModel.IsWin)
                    MusicService.PlaySfx(MusicService.SFXType.Victory);
                else
                    MusicService.PlaySfx(MusicService.SFXType.Defeat);

                // 3. Short pause before showing the rewards
                await Task.Delay(1000);

                // 4. Show the chest reward modal when there is something to show
                if (resultsViewModel.IsWin || resultsViewModel.PlayerCoinsEarned > 0 || resultsViewModel.PlayerScore != 0)
                {
                    // The chest modal is shown for a win, earned coins or a non-zero score; it
                    // returns after the continue tap, or at once when there is nothing to show or
                    // an error occurs.
                    await ShowEndGameChestModalAsync(resultsViewModel.PlayerCoinsEarned, resultsViewModel.PlayerScore, resultsViewModel.IsWin);
                }
                else
                {
                    // Otherwise the modal is shown in its loading state so the board stays covered
                    // until navigation.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        EndGameChestContentLayout.IsVisible = false;
                        EndGameChestLoadingLayout.IsVisible = true;
                        EndGameChestModal.IsVisible = true;
                    });
                }

                // 5. نمایش مستقیم نتیجه پس از بسته شدن پنجره صندوق
                await Services.NavigationHelper.GoToAsync<GameResultsPage>(resultsViewModel, _apiClient, gameState);
            }
            catch (Exception) { }
            finally
            {
                // Stop spinning animation and clean up modal overlay
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // After navigation, whether it succeeded or failed, the ray spin stops and the
                    // modal is hidden; both flags stay set, so game over cannot run again.
                    this.AbortAnimation("EndGameRaysSpin");
                    EndGameChestModal.IsVisible = false;
                });
                
            }
        }

        private async Task ShowEndGameChestModalAsync(int coinsEarned, int scoreEarned, bool isWin)
        {
            try
            {
                // 1. دریافت لیست صندوق‌های کاربر و استخراج صندوق فعال جدید
                var allChests = await _apiClient.GetChestsAsync(gameState.Token);
                // The newest live chest is picked, meaning the one with the highest SlotIndex
                // among Live chests; a null list gives null.
                var earnedChest = allChests?.OrderByDescending(c => c.SlotIndex).FirstOrDefault(c => c.Status == ChestStatus.Live);

                bool hasChest = earnedChest != null;
                // With nothing to show, this returns without waiting for a click, so the caller
                // moves straight on to navigation.
                if (!hasChest && coinsEarned <= 0 && scoreEarned == 0)
                {
                    return;
                }

                string chestName = "صندوق جدید";
                string? chestImageUrl = null;

                if (hasChest)
                {
                    // The chest name and closed image come from the registry when the template is
                    // known and the image is not blank.
                    if (GameDataRegistry.Chests.TryGetValue(earnedChest!.ChestTemplateId, out var info))
                    {
                        chestName = info.Name;
                        if (!string.IsNullOrWhiteSpace(info.ClosedImageUrl))
                        {
                            chestImageUrl = info.ClosedImageUrl;
                        }
                    }
                    // The fallback image name is the template id plus "_locked.png", lowercased;
                    // for example "Gold" becomes "gold_locked.png".
                    if (string.IsNullOrEmpty(chestImageUrl))
                        chestImageUrl = (earnedChest!.ChestTemplateId + "_locked.png").ToLower();
                }

                // 2. تبدیل مسیر تصویر لوکال و تنظیم محتوای مودال
                var imgConv = new Dratador.AncientDomination.Converters.LocalImageConverter();
                // The name goes through LocalImageConverter, and the raw name is kept if the
                // result is not a string; without a chest it is empty and the victory image is
                // used below.
                chestImageUrl = hasChest ? ((imgConv.Convert(chestImageUrl!, typeof(string), null, null) as string) ?? chestImageUrl!) : "";
                
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // پخش اولین صدای هشدار برای جایزه پنل صندوق قفل شده
                    MusicService.PlaySfx(MusicService.SFXType.ChestError);

                    EndGameChestTitleLabel.Text = "صندوق جایزه این نبرد";
                    EndGameChestNameTextLabel.Text = hasChest ? chestName : $"{coinsEarned:N0} سکه پاداش";
                    // Positive scores get a plus sign and a thousands separator, negative scores
                    // keep their minus sign, and zero shows a fixed text; for example 1500 shows
                    // as "+1,500" with a comma-separated culture.
                    EndGameChestScoreEarnedLabel.Text = scoreEarned > 0 ? $"+{scoreEarned:#,##0} ⚔️️" : (scoreEarned < 0 ? $"{scoreEarned:#,##0} ⚔️️" : "۰ ⚔️️");
                    
                    EndGameChestCoinsEarnedLabel.Text = $"+{coinsEarned:N0} سکه";
                    EndGameChestImage.Source = hasChest ? chestImageUrl : "chest_victory.png";
                    
                    // مخفی کردن باکس آنلاک سکه مخصوص صندوق داخل لیبل شفاف پایین
                    EndGameChestUnlockCoinsLayout.IsVisible = hasChest;

                    EndGameChestLoadingLayout.IsVisible = false;
                    EndGameChestContentLayout.IsVisible = true;
                    EndGameChestModal.IsVisible = true;

                    var spinAnim = new Animation(v => EndGameRaysImg.Rotation = v, 0, 360);
                    // The rays turn a full 360 degrees every 5 s and repeat, because the finished
                    // callback returns true, until they are aborted by the name "EndGameRaysSpin".
                    spinAnim.Commit(this, "EndGameRaysSpin", 16, 5000, Easing.Linear, null, () => true);
                });

                // 3. منتظر کلیک کاربر بر روی دکمه ادامه می‌مانیم
                _chestModalTcs = new TaskCompletionSource<bool>();
                // This await completes only when OnEndGameChestModalClicked sets the result.
                await _chestModalTcs.Task;
            }
            catch (Exception) { }
        }

        private void OnEndGameChestModalClicked(object? sender, EventArgs e)
        {
            // _isEndGameChestModalClicked is set only here and never cleared, so the button works
            // once.
            if (_isEndGameChestModalClicked) return;
            _isEndGameChestModalClicked = true;
            
            MainThread.BeginInvokeOnMainThread(() =>
            {
                EndGameChestModalBtn.IsEnabled = false; // قفل کردن دکمه برای جلوگیری از کلیک دوباره
                EndGameChestContentLayout.IsVisible = false;
                EndGameChestLoadingLayout.IsVisible = true;
                this.AbortAnimation("EndGameRaysSpin");
            });

            // Completing the task resumes ShowEndGameChestModalAsync and then the navigation;
            // TrySetResult ignores repeated completion.
            _chestModalTcs?.TrySetResult(true);
        }

        private void UpdateSurrenderButton()
        {
            // The surrender button is visible exactly while it is the player's turn; the update is
            // posted to the main thread so callers on other threads can use it.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (SurrenderButton != null)
                    SurrenderButton.IsVisible = _isPlayersTurn;
            });
        }
        private void SetupTurnTimer()
        {
            // This creates a 1-second timer with the same tick handler, and StartTurnTimer builds
            // its 100 ms timer only when none exists, so the tick rate depends on which method ran
            // first.
            _turnTimer = Dispatcher.CreateTimer();
            _turnTimer.Interval = TimeSpan.FromSeconds(1);
            _turnTimer.Tick += OnTurnTimerTick;
        }

        /// <summary>
        /// On success _isProcessingAction stays true, which blocks surrender and repeat timeouts
        /// until the server hands the turn over (MergeStateIntoCurrentGame clears it). Only the
        /// failure path gives a fresh 60 s turn and clears the flag.
        /// </summary>
        private async Task HandleTurnTimeoutAsync()
        {
            try
            {
                // The flag is set first so later ticks that reach zero do not call this again.
                _isProcessingAction = true;
                if (TurnStatusLabel != null)
                {
                    TurnStatusLabel.Text = "زمان شما به پایان رسید!";
                    TurnStatusLabel.TextColor = Colors.Red;
                }
                
                await Task.Delay(100);
            }
            catch (Exception ex)
            {
                // The failure path starts a full new minute from now before clearing the flag.
                await Services.ToastService.ShowErrorAsync($"Timeout handling error: {ex}");
                StartTurnTimer(DateTime.UtcNow);
                _isProcessingAction = false;
            }
        }

        private void StartTurnTimer(DateTime turnStartedAtUtc)
        {
            // Normalize invalid or legacy timestamps to prevent 59+ second jumps
            if (turnStartedAtUtc == default || turnStartedAtUtc.Year < 2024)
                turnStartedAtUtc = DateTime.UtcNow;
            
            // A timestamp with no kind is treated as UTC, and a local one is converted, so the
            // later subtraction from UtcNow is consistent.
            if (turnStartedAtUtc.Kind == DateTimeKind.Unspecified)
                turnStartedAtUtc = DateTime.SpecifyKind(turnStartedAtUtc, DateTimeKind.Utc);
            else if (turnStartedAtUtc.Kind == DateTimeKind.Local)
                turnStartedAtUtc = turnStartedAtUtc.ToUniversalTime();
            
            _turnStartedAtUtc = turnStartedAtUtc;

            // Defensive check: if the calculated difference is massively off, re-anchor to NOW
            var diff = (DateTime.UtcNow - _turnStartedAtUtc).TotalSeconds;
            // A start more than 10 s in the future or a full minute in the past is re-anchored to
            // now; for example a start 75 s ago gives diff 75 and a fresh 60 s.
            if (diff < -10 || diff >= 60)
            {
                _turnStartedAtUtc = DateTime.UtcNow;
            }

            // Clearing the cached color forces SetTimerStyle to reapply on the first update, and
            // any blink is reset.
            _currentTimerColorHex = "";
            StopBlink();
            
            if (_turnTimer == null)
            {
                _turnTimer = Dispatcher.CreateTimer();
                _turnTimer.Interval = TimeSpan.FromMilliseconds(100); // 100ms for a smooth progress bar sweep
                _turnTimer.Tick += OnTurnTimerTick;
            }
            // UpdateTimerUI runs right after Start so the display is correct before the first
            // tick.
            _turnTimer.Start();
            UpdateTimerUI();
        }

        private void OnTurnTimerTick(object? sender, EventArgs e)
        {
            // Each tick is posted to the main thread because UpdateTimerUI changes views.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                UpdateTimerUI();
            });
        }

        private async void UpdateTimerUI()
        {
            // Remaining time comes from the wall clock rather than a tick count, so missed ticks
            // cause no drift; for example a start 42.3 s ago leaves 17.7 s, the label shows 18 and
            // the fraction is 0.295.
            var elapsed = (DateTime.UtcNow - _turnStartedAtUtc).TotalSeconds;
            if (elapsed < 0) elapsed = 0;
            
            var remaining = 60.0 - elapsed;

            // At zero the timer stops, the blink resets, the label shows 0, the bar is emptied and
            // the dash offset is set to its full 33.
            if (remaining <= 0)
            {
                remaining = 0;
                _turnTimer?.Stop();
                StopBlink();
                
                if (TurnTimerLabel != null) TurnTimerLabel.Text = "0";
                
                // Clean up linear fill and circular outline for timeout state
                if (TimerProgressBar != null) TimerProgressBar.WidthRequest = 0;
                if (TimerProgressEllipse != null) TimerProgressEllipse.StrokeDashOffset = 33;

                // A timeout is handled only on the player's turn, with no AI turn or action in
                // progress and only after the first render.
                if (_isPlayersTurn && !_isAiTurnInProgress && !_isProcessingAction && !_isFirstRender)
                {
                    await HandleTurnTimeoutAsync();
                }
                return;
            }

            // Update the Linear Progress Bar smoothly using WidthRequest Animation / scale
            if (TimerProgressBar != null)
            {
                double fraction = remaining / 60.0;
                fraction = Math.Max(0.0, Math.Min(1.0, fraction)); // محدود سازی الزامی بین ۰ و ۱
                
                // Canvas pixels are turned into device-independent units by density, with 350
                // before the first paint; for example 1080 px at density 3 gives 360, minus 40 is
                // 320, and half the time left gives 160.
                double parentWidth = _screenWidth > 0 ? _screenWidth / DeviceDisplay.MainDisplayInfo.Density : 350;
                double targetWidth = parentWidth - 40; // 20px left + 20px right padding
                TimerProgressBar.WidthRequest = targetWidth * fraction;
            }

            // Update the Circular Timer DashOffset smoothly & Color Transition Zone 2
            if (TimerProgressEllipse != null)
            {
                double fraction = remaining / 60.0;
                fraction = Math.Max(0.0, Math.Min(1.0, fraction)); // محدود سازی الزامی بین ۰ و ۱
                
                // The offset runs from 0 with a full minute left to 33 at zero; 15 s left gives
                // fraction 0.25 and an offset of 24.75.
                TimerProgressEllipse.StrokeDashOffset = 33 - (fraction * 33);
            }

            var remainingInt = (int)Math.Ceiling(remaining);
            if (TurnTimerLabel != null)
            {
                TurnTimerLabel.Text = remainingInt.ToString();
            }

            // State logic strictly driven by Remaining Seconds (not fraction)
            if (remainingInt > 30)
            {
                SetTimerStyle("#4CAF50"); // Zone 1: Green
                StopBlink();
            }
            else if (remainingInt > 10 && remainingInt <= 30)
            {
                SetTimerStyle("#FFC107"); // Zone 2: Amber
                StopBlink();
            }
            else if (remainingInt >= 0 && remainingInt <= 10)
            {
                SetTimerStyle("#F44336"); // Zone 3: Ultra Red
                DoSmoothBlink();
            }
        }

        private void SetTimerStyle(string hexColor)
        {
            // فقط در صورتی رنگ عوض شود که با رنگ فعلی متفاوت باشد برای جلوگیری از سربار عمل
            if (_currentTimerColorHex == hexColor) return;
            _currentTimerColorHex = hexColor;

            // The same parsed color goes to the ring, the bar and the label so they always match.
            var color = Color.FromArgb(hexColor);
            
            if (TimerProgressEllipse != null)
                TimerProgressEllipse.Stroke = new SolidColorBrush(color);
                
            if (TimerProgressBar != null)
                TimerProgressBar.BackgroundColor = color;
                
            if (TurnTimerLabel != null)
                TurnTimerLabel.TextColor = color;
        }

        private void DoSmoothBlink()
        {
            // The counter counts UpdateTimerUI calls in the red zone; every fifth call flips
            // between full and 0.3 opacity with a 250 ms fade.
            _blinkTickCounter++;
            if (_blinkTickCounter >= 5) // 5 * 100ms = 500ms delay per half-beat (strictly 1s blink cycle)
            {
                _blinkTickCounter = 0;
                _isBlinkVisible = !_isBlinkVisible;
                double targetOpacity = _isBlinkVisible ? 1.0 : 0.3;
                
                TimerProgressEllipse?.FadeTo(targetOpacity, 250, Easing.Linear);
                TurnTimerLabel?.FadeTo(targetOpacity, 250, Easing.Linear);
                TimerProgressBar?.FadeTo(targetOpacity, 250, Easing.Linear);
            }
        }

        private void StopBlink()
        {
            _blinkTickCounter = 0;
            // The reset runs only when the blink is off or the ring or bar is dimmed, so calling
            // it on every green or amber tick costs little; a null view compares as false.
            if (!_isBlinkVisible || (TimerProgressEllipse?.Opacity < 1.0 || TimerProgressBar?.Opacity < 1.0))
            {
                _isBlinkVisible = true;
                TimerProgressEllipse?.CancelAnimations();
                TurnTimerLabel?.CancelAnimations();
                TimerProgressBar?.CancelAnimations();

                if (TimerProgressEllipse != null) TimerProgressEllipse.Opacity = 1.0;
                if (TurnTimerLabel != null) TurnTimerLabel.Opacity = 1.0;
                if (TimerProgressBar != null) TimerProgressBar.Opacity = 1.0;
            }
        }


        /// <summary>
        /// The log panel and its show button are always toggled to opposite visibility.
        /// </summary>
        private void ShowLogsBtn_Clicked(object? sender, EventArgs e)
        {
            ActionLogPanel.IsVisible = true;
            ShowLogsBtnBorder.IsVisible = false;
        }

        private void MinimizeLogBtn_Clicked(object? sender, EventArgs e)
        {
            ActionLogPanel.IsVisible = false;
            ShowLogsBtnBorder.IsVisible = true;
        }

        private void HandleGameStateUpdated(GameMatchStateDto updatedState)
        {
            // Updates that arrive after game over are dropped. Called here on the hub's thread, so
            // each update queues in arrival order; processing runs on the thread pool and errors
            // are toasted there.
            if (_isLeavingGameBoard || _hasNavigatedToResults) return;
            _ = ApplyUpdatedStateAsync(updatedState);
        }
    }
}
