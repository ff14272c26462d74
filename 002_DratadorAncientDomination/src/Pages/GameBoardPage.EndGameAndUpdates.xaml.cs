/*
 * Shows the end-of-match reward modal and merges incoming match state into the board.
 * ApplyUpdatedStateAsync runs one update at a time through _stateUpdateLock, in the order the
 * updates arrived, and does its work on the main thread. For each update it drops a repeated
 * action log, briefly highlights an opponent's action on the canvas, and puts a coloured history
 * entry at the top of Logs (at most 30 kept). It then merges the state and refreshes the capture
 * and troop-gain animations. A finished match goes to CheckForGameOverAsync, and ShowEndGameModal
 * reads the Logs entries this update path writes.
 */
namespace Dratador.AncientDomination.Pages;
using System.Collections.Concurrent;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Text;
using Microsoft.Maui.Layouts;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Models;
using Dratador.AncientDomination.Client.Models;
using Dratador.AncientDomination.Services;

[QueryProperty(nameof(GameId), "gameId")]
public partial class GameBoardPage : ContentPage
{
    /// <summary>
    /// Filled from the "gameId" navigation query parameter through the QueryProperty attribute on
    /// the class.
    /// </summary>
    public string? GameId { get; set; }
    /// <summary>
    /// Looks for a chest award among the history entries, then builds and animates the modal on the
    /// main thread. Because it is async void, callers cannot await it.
    /// </summary>
    private async void ShowEndGameModal(bool isWin, int coinsEarned, int scoreEarned)
    {
        // Wait briefly to ensure all final game logs are loaded
        if (Logs.Count == 0)
        {
            // Waits at most twice for 2 seconds each, so the longest delay is 4 seconds. After the
            // second wait it goes on even if Logs is still empty.
            await Task.Delay(2000);
            if (Logs.Count == 0) await Task.Delay(2000);
        }

        // Entries are inserted at index 0, so this picks the newest entry whose MainText contains
        // any of the three markers.
        var log = Logs.FirstOrDefault(l => l.MainText.Contains("فتح شد") || l.MainText.Contains("پیروزی") || l.MainText.Contains("🎉"));
        bool hasChest = false;
        string chestName = "";
        string chestImageUrl = "";

        // A chest is only considered when the matched entry also contains the phrase that is
        // reused as the modal title below.
        if (log != null && log.MainText.Contains("جایزه نبرد"))
        {
            // The whole MainText is the lookup key, so only an exact match in the translation
            // table counts as a chest.
            if (ChestDefinition.ChestNameTranslations.TryGetValue(log.MainText, out var foundChestName))
            {
                hasChest = true;
                chestName = foundChestName;
                if (ChestDefinition.ChestImageMap.TryGetValue(chestName, out var url))
                {
                    chestImageUrl = url;
                }
                else
                {
                    // Used when a chest name has no image mapped.
                    chestImageUrl = "chest_bronze.png";
                }
            }
        }

        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Resets the click guard, re-enables the button and shows the content in place of the
            // loading layout, so a modal left over from an earlier use can be used again.
            _isEndGameChestModalClicked = false;
            EndGameChestModalBtn.IsEnabled = true;
            EndGameChestContentLayout.IsVisible = true;
            EndGameChestLoadingLayout.IsVisible = false;

            EndGameChestModal.IsVisible = true;

            // Set text and color
            EndGameModalTitleLabel.Text = hasChest ? "جایزه نبرد!" : (isWin ? "پیروزی!" : "نتیجه نبرد");
            // Gold for a win and grey otherwise. This holds even when a chest title is shown.
            EndGameModalTitleLabel.TextColor = isWin ? Color.FromArgb("#FFD700") : Color.FromArgb("#AAAAAA");

            EndGameChestNameLabel.IsVisible = hasChest;
            EndGameChestImage.IsVisible = hasChest;

            if (hasChest)
            {
                EndGameChestNameLabel.Text = chestName;
                EndGameChestImage.Source = ImageSource.FromFile(chestImageUrl);

                // Starts from zero scale so the SpringOut animation grows the chest name and image
                // from nothing.
                EndGameChestNameLabel.Scale = 0;
                EndGameChestImage.Scale = 0;

                // Spring animate to full scale
                _ = EndGameChestNameLabel.ScaleTo(1, 500, Easing.SpringOut);
                _ = EndGameChestImage.ScaleTo(1, 500, Easing.SpringOut);
            }

            // Score can be negative, so the rewards block appears for any non-zero score. For
            // example, 0 coins and -5 score still show it.
            EndGameRewardsLayout.IsVisible = coinsEarned > 0 || scoreEarned != 0;
            EndGameCoinsLabel.Text = $"+{coinsEarned}";
            // A negative value already carries its minus sign, so -5 displays as "-5" and 5 as
            // "+5".
            EndGameXpLabel.Text = (scoreEarned >= 0 ? $"+{scoreEarned}" : $"{scoreEarned}");

            if (EndGameRewardsLayout.IsVisible)
            {
                EndGameRewardsLayout.Scale = 0;
                EndGameRewardsLayout.Opacity = 0;
                _ = EndGameRewardsLayout.ScaleTo(1, 800, Easing.SpringOut);
                _ = EndGameRewardsLayout.FadeTo(1, 800, Easing.CubicOut);
            }

            // Turns the rays through 0 to 360 degrees every 10 seconds at about 16 ms per frame,
            // and repeats forever. The animation is registered on this page under the name
            // "EndGameRaysSpin".
            var raysAnimation = new Animation(v => EndGameChestRaysImage.Rotation = v, 0, 360);
            raysAnimation.Commit(this, "EndGameRaysSpin", 16, 10000, repeat: () => true);
        });
    }

    /// <summary>
    /// The returned task finishes after this update and the UI work it started have completed. A
    /// later call waits on the lock until this one releases it.
    /// </summary>
    private Task ApplyUpdatedStateAsync(GameMatchStateDto updatedState)
    {
        // Queued on the lock before leaving the caller's thread, so updates are merged in the
        // order they arrived (the bot's move comes right after the player's own).
        var lockWait = _stateUpdateLock.WaitAsync();
        // Task.Run lets the caller go on at once, and the lock wait taken before it keeps the
        // queue order.
        return Task.Run(async () =>
        {
            await lockWait;
            try
            {
                // We must invoke on Main Thread to prevent blinking and modifications inside UI context
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    // This snapshot is taken before the merge. It supplies the pre-move faction of
                    // the source province and the "before" side of the animation diffs.
                    var provincesBeforeSync = _provinces.Select(GameStateAnalyzer.CloneProvinceForComparison).ToList();

                    // Simulate AI attack visualization & Log processing
                    if (updatedState.LastActionLog != null)
                    {
                        var log = updatedState.LastActionLog;
                        // The signature is made of the source, target, action type and both loss
                        // counts. A state with the same action is re-sent without adding a
                        // duplicate history entry or replaying the highlight.
                        string currentLogSig = $"{log.SourceProvinceId}_{log.TargetProvinceId}_{log.Type}_{log.AttackerLosses}_{log.DefenderLosses}";
                        if (_lastProcessedLogSignature == currentLogSig)
                        {
                            updatedState.LastActionLog = null;
                        }
                        else
                        {
                            _lastProcessedLogSignature = currentLogSig;

                            var sourceProvince = provincesBeforeSync.FirstOrDefault(p => p.Id == log.SourceProvinceId);
                            // Ownership comes from the snapshot, because a capture can change the
                            // province's faction once the state is merged.
                            bool isOwnLog = sourceProvince != null && sourceProvince.Faction == _myFaction;

                            // Only actions that are not the player's own, with both province ids
                            // positive, are highlighted. The source is shown for 600 ms, then
                            // source and target for 1000 ms, then both are cleared. This holds the
                            // lock for about 1.6 seconds.
                            if (!isOwnLog && log.SourceProvinceId > 0 && log.TargetProvinceId > 0)
                            {
                                _simulatedAiIsAttack = log.Type == ActionType.Attack;
                                _simulatedAiSourceId = log.SourceProvinceId;
                                _canvasView?.InvalidateSurface();
                                await Task.Delay(600);

                                _simulatedAiTargetId = log.TargetProvinceId;
                                _canvasView?.InvalidateSurface();
                                await Task.Delay(1000);
                                _simulatedAiSourceId = null;
                                _simulatedAiTargetId = null;
                                _canvasView?.InvalidateSurface();
                            }

                            var historyTitle = "";
                            var messageStr = log.Message ?? "";
                            var titleColor = Colors.Gray;

                            var playerName = (_myFaction == Faction.Player1 ? _currentGame.Player1 : _currentGame.Player2)?.Name ?? "";
                            // An empty player name never counts as a match, so the log is treated
                            // as the opponent's.
                            bool isLogFromMe = !string.IsNullOrEmpty(playerName) && log.SourcePlayerName == playerName;
                            string actionSource = isLogFromMe ? "شما" : log.SourcePlayerName;

                            if (log.Type == ActionType.Attack)
                            {
                                MusicService.PlaySfx(MusicService.SFXType.Battle);
                                bool success = log.Captured;
                                // Green covers the player's successful capture or an opponent's
                                // failed attack. For example, an opponent attack with Captured
                                // false gives the green defence title. Every other attack result
                                // is red.
                                if ((isLogFromMe && success) || (!isLogFromMe && !success))
                                {
                                    titleColor = Color.FromArgb("#2ecc71");
                                    historyTitle = isLogFromMe ? $"🏆 حمله موفق به {log.TargetPlayerName}" : $"🛡️ دفاع موفق در برابر {log.SourcePlayerName}";
                                }
                                else
                                {
                                    titleColor = Color.FromArgb("#e74c3c");
                                    historyTitle = isLogFromMe ? $"💥 حمله ناموفق به {log.TargetPlayerName}" : $"💀 استان شما توسط {log.SourcePlayerName} فتح شد";
                                }

                                // Adds a note to the title based on the hero marker found in the
                                // message.
                                if (messageStr.Contains("💀")) historyTitle += " (مرگ قهرمان)";
                                else if (messageStr.Contains("🦸")) historyTitle += " (با حضور قهرمان)";
                            }
                            else if (log.Message != null && log.Message.Contains("💰"))
                            {
                                historyTitle = $"💰 استخدام نیرو توسط {actionSource}";
                                titleColor = Color.FromArgb("#f1c40f");
                            }
                            else if (log.Message != null && log.Message.Contains("🧱"))
                            {
                                historyTitle = $"🧱 ارتقا استحکامات توسط {actionSource}";
                                titleColor = Color.FromArgb("#e67e22");
                            }
                            else if (log.Type == ActionType.Skip || (log.Message != null && log.Message.Contains("⏭️")))
                            {
                                historyTitle = $"⏭️ پرش نوبت توسط {actionSource}";
                                titleColor = Colors.Gray;
                            }
                            else
                            {
                                historyTitle = $"🔄 جابجایی نیرو توسط {actionSource}";
                                titleColor = Color.FromArgb("#3498db");
                            }

                            // Newest entries go first, and once there are more than 30 the oldest
                            // one at the end is removed.
                            Logs.Insert(0, new LogItemViewModel
                            {
                                MainText = historyTitle,
                                DetailText = messageStr,
                                LogColor = titleColor
                            });
                            if (Logs.Count > 30) Logs.RemoveAt(Logs.Count - 1);
                            // The state passed to the merge no longer carries the log.
                            updatedState.LastActionLog = null;
                        }
                    }

                    // This is read before the merge to detect a turn change. It is null when there
                    // is no current game, and then no change is announced.
                    Faction? oldTurn = _currentGame?.CurrentTurn;

                    // Update state on main thread
                    MergeStateIntoCurrentGame(updatedState);
                    GameStateAnalyzer.UpdateCaptureAnimations(provincesBeforeSync, _provinces, _captureAnimations);
                    GameStateAnalyzer.UpdateTroopGains(provincesBeforeSync, _provinces, _troopGains);

                    // A finished match shows a short status, pauses 1 second and hands over to
                    // CheckForGameOverAsync. It returns before the turn label update and before
                    // the overlay is hidden.
                    if (_currentGame.Status == GameStatus.Player1Won || _currentGame.Status == GameStatus.Player2Won || _currentGame.Status == GameStatus.Draw)
                    {
                        TurnStatusLabel.Text = "پایان بازی...";
                        TurnStatusLabel.TextColor = Colors.White;
                        await Task.Delay(1000);
                        await CheckForGameOverAsync(_currentGame);
                        return;
                    }

                    // Announce turn change
                    if (oldTurn.HasValue && _currentGame.CurrentTurn != oldTurn.Value)
                    {
                        TurnStatusLabel.Text = "تغییر نوبت...";
                        TurnStatusLabel.TextColor = Colors.Yellow;
                        await TurnStatusLabel.ScaleTo(1.3, 200);
                        await Task.Delay(800);
                        await TurnStatusLabel.ScaleTo(1.0, 200);
                    }
                    // True whenever the current turn belongs to a faction other than the player's.
                    _isAiTurnInProgress = (_currentGame.CurrentTurn != _myFaction);

                    UpdateTurnStatusUI();
                    OverlayBackground.IsVisible = false;
                });
            }
            catch (Exception ex)
            {
                // Errors thrown inside the main-thread delegate come back through the awaited
                // call, and the full exception text is shown as a toast.
                _ = ToastService.ShowErrorAsync($"[CRITICAL UI ERROR] {ex.ToString()}");
            }
            finally
            {
                // Always releases the lock, even after an error, so the next queued update can go
                // ahead.
                _stateUpdateLock.Release();
            }
        });
    }

    /// <summary>
    /// Shows the exception message as an error toast posted to the main thread. The caller does not
    /// wait for it.
    /// </summary>
    private void ShowConstructorError(Exception ex)
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await ToastService.ShowErrorAsync("Constructor Error: " + ex.Message);
        });
    }
}
