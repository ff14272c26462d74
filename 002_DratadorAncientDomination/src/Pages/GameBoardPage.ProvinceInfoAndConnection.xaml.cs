/*
 * Fills and animates the province info panel from a Province and the current game's player
 * profiles, drives a connection-status overlay from device connectivity events, shows whether the
 * opponent is online, and merges server match-state snapshots into the local game.
 * ShowOrUpdateProvinceInfo rebuilds the troop rows on every call but slides the panel in only
 * while it is hidden, and CloseProvinceInfoPanel reverses that slide. UpdateConnectionUI keeps
 * _disconnectCts between calls: a disconnect starts a 5-second countdown that escalates to a red,
 * input-blocking state, and a reconnect cancels the countdown and clears the field.
 * MergeStateIntoCurrentGame copies a snapshot into _currentGame and _provincesDict, recomputes the
 * turn flags, then refreshes the dependent UI and restarts the turn timer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.Helpers;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls; // چون از کنترل قدیمی استفاده می‌کنیم

namespace Dratador.AncientDomination.Pages;

public partial class GameBoardPage : ContentPage
{
    /// <summary>
    /// Everything before the first await runs synchronously, so all labels are filled before this
    /// returns. Being async void, callers cannot await it; only the slide-in animation continues
    /// after it returns.
    /// </summary>
    private async void ShowOrUpdateProvinceInfo(Province province)
    {
        if (province == null) return;

        // An empty or null NameFa falls back to a fixed prefix followed by the Id, so province 7
        // shows that prefix followed by 7.
        InfoProvName.Text = string.IsNullOrEmpty(province.NameFa) ? $"استان {province.Id}" : province.NameFa;
        InfoProvTroops.Text = UIHelper.FormatNumber(province.TotalTroops);

        // Render troops with icons
        InfoProvTroopsIcons.Children.Clear();

        // Lookup uses the default case-sensitive comparer, so a key differing only in case falls
        // through to the raw key.
        var englishToFarsi = new Dictionary<string, string>
        {
            { "swordsman", "شمشیرزن" },
            { "scout", "دیده‌بان سوار" },
            { "spearfighter", "نیزه‌دار" },
            { "king", "پادشاه" },
            { "ram", "قوچ کوب" },
            { "archer cavalry", "سوار کماندار" },
            { "lite cavalry", "سوار سبک" },
            { "heavy cavalry", "سوار سنگین" },
            { "catapolt", "منجنیق" },
            { "axe man", "تبرزن" },
            { "archer", "کماندار" }
        };

        var groupedByTypeStack = new VerticalStackLayout { Spacing = 2 };

        // One row per troop type with a positive count; zero or negative counts are skipped, so a
        // province with no troops shows an empty stack.
        foreach (var kvp in province.Troops)
        {
            if (kvp.Value <= 0) continue;

            var troopName = englishToFarsi.ContainsKey(kvp.Key) ? englishToFarsi[kvp.Key] : kvp.Key;
            // Name precedence is registry FarsiName, then the local map above, then the raw key.
            // For example, "archer" with no registry entry shows the local map's name.
            if (GameDataRegistry.Troops.TryGetValue(kvp.Key, out var troopInfo) && !string.IsNullOrEmpty(troopInfo.FarsiName))
            {
                troopName = troopInfo.FarsiName;
            }

            var iconGlyph = UIHelper.GetTroopIcon(kvp.Key);

            var iconLabel = new Label
            {
                Text = iconGlyph,
                FontFamily = "RPGAwesome",
                FontSize = 14,
                TextColor = Color.Parse("#F5E6C8"),
                VerticalOptions = LayoutOptions.Center
            };

            var nameLabel = new Label
            {
                Text = troopName,
                TextColor = Color.Parse("#D0C0A0"),
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center
            };

            var countLabel = new Label
            {
                Text = UIHelper.FormatNumber(kvp.Value),
                TextColor = Colors.White,
                FontSize = 13,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };

            var row = new Border
            {
                BackgroundColor = Color.Parse("#22FFFFFF"),
                Stroke = Color.Parse("#33C9973B"),
                StrokeThickness = 1,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 6 },
                Padding = new Thickness(6, 4),
                Margin = new Thickness(0, 0, 0, 4),
                HorizontalOptions = LayoutOptions.Fill
            };

            // Three columns: icon plus optional badge (auto width), name (fills the remaining
            // width), count (auto width, pushed to the end).
            var rowGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                ColumnSpacing = 8
            };

            var leftStack = new HorizontalStackLayout { Spacing = 2, VerticalOptions = LayoutOptions.Center };
            leftStack.Children.Add(iconLabel);

            // The level badge is added only to rows of provinces owned by the local faction; enemy
            // and neutral rows show only the icon.
            if (province.Faction == _myFaction)
            {
                // Faction Player1 reads Player1's troop levels and any other faction reads Player2's.
                // The level defaults to 1 when the profile or its entry is missing.
                var myProfile = _myFaction == Faction.Player1 ? _currentGame?.Player1 : _currentGame?.Player2;
                // Example: TroopLevels {"archer": 3} gives the archer row a badge of 3 and the
                // swordsman row a badge of 1.
                var level = myProfile?.TroopLevels != null && myProfile.TroopLevels.TryGetValue(kvp.Key, out var l) ? l : 1;
                var levelBadgeBorder = new Border
                {
                    BackgroundColor = Color.Parse("#66000000"),
                    StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 10 },
                    Padding = new Thickness(4, 0),
                    HeightRequest = 14,
                    MinimumWidthRequest = 14,
                    Stroke = Colors.Transparent,
                    VerticalOptions = LayoutOptions.Center,
                    Content = new Label
                    {
                        Text = level.ToString(),
                        TextColor = Colors.White,
                        FontSize = 9,
                        FontAttributes = FontAttributes.Bold,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center
                    }
                };
                leftStack.Children.Add(levelBadgeBorder);
            }

            rowGrid.Children.Add(leftStack);
            Grid.SetColumn(leftStack, 0);

            rowGrid.Children.Add(nameLabel);
            Grid.SetColumn(nameLabel, 1);

            rowGrid.Children.Add(countLabel);
            Grid.SetColumn(countLabel, 2);

            row.Content = rowGrid;
            groupedByTypeStack.Children.Add(row);
        }

        // The whole troop list is added as a single child after the panel was cleared above, so
        // repeated calls replace rather than append rows.
        InfoProvTroopsIcons.Children.Add(groupedByTypeStack);

        // Gold is shown as a raw integer string, unlike the troop counts, which go through
        // FormatNumber.
        InfoProvIncome.Text = province.Gold.ToString();

        // Hero Status (only display owned by either player if alive/in this province)
        var player1 = _currentGame!.Player1;
        // From here on _currentGame must be set; unlike the null-conditional reads above, these
        // lines dereference it directly.
        var player2 = _currentGame!.Player2;
        
        if ((player1 != null && player1.IsHeroAlive && player1.HeroProvinceId == province.Id) ||
            (player2 != null && player2.IsHeroAlive && player2.HeroProvinceId == province.Id))
        {
            // Player1 is tested first, so if both living heroes report this province, Player1's
            // hero is the one shown.
            var owner = (player1 != null && player1.IsHeroAlive && player1.HeroProvinceId == province.Id) ? player1 : player2;
            var hType = owner.HeroType;
            // Three outcomes: a hero type missing from the registry gives plain fallback text, a
            // known hero without data for its level gives name and level with fallback text, and
            // otherwise name, level and the three ability values are shown.
            if (GameDataRegistry.Heroes.TryGetValue(hType, out var hInfo))
            {
                var lvl = 1;
                if (owner.HeroLevels != null && owner.HeroLevels.TryGetValue(hType, out var l))
                {
                    lvl = l;
                }
                if (hInfo.Levels != null && hInfo.Levels.TryGetValue(lvl, out var lvi))
                {
                    int atk = lvi.Ability.AttackPower;
                    int def = lvi.Ability.DefencePower;
                    int chance = lvi.Ability.ChancePower;
                    // Example: a level-2 hero whose level entry has attack 30, defence 20 and
                    // chance 10 renders as its name, Lv.2 and those three numbers in order.
                    InfoProvHero.Text = $"{hInfo.Name} Lv.{lvl} (⚔️ {atk} | 🛡️ {def} | 🎯 {chance})";
                }
                else
                {
                    InfoProvHero.Text = $"{hInfo.Name} Lv.{lvl} (قهرمان اینجاست)";
                }
            }
            else
            {
				InfoProvHero.Text = "قهرمان اینجاست";
            }
        }
        else
        {
            // Shown when neither player's living hero is in this province, including when both
            // profiles are null.
            InfoProvHero.Text = "ندارد";
        }

        // Miners
        InfoProvMiners.Text = province.Miners.ToString();

        // Wall level
        var myWallType = (_myFaction == Faction.Player1 ? _currentGame.Player1 : _currentGame.Player2)?.WallType ?? WallType.Wooden;
        // When the local player's profile is null the type defaults to Wooden. A type missing from
        // the registry shows the plain fallback label.
        if (GameDataRegistry.Walls.TryGetValue(myWallType, out var wallInfo))
        {
            // The wall shown comes from the local player's profile regardless of who owns the
            // province, so every province displays the same wall text for this player.
            InfoProvWall.Text = $"{wallInfo.Name} (+{UIHelper.FormatNumber(wallInfo.SupportLevel)})";
        }
        else
        {
            InfoProvWall.Text = "ساده";
        }

        // Repeated calls while the panel is open only refresh the text. The entry animation resets
        // TranslationX to -40 and moves it to 0 while fading to opacity 1, both over 250 ms,
        // running in parallel.
        if (!ProvinceInfoPanel.IsVisible)
        {
            ProvinceInfoPanel.IsVisible = true;
            ProvinceInfoPanel.TranslationX = -40;
            await Task.WhenAll(
                ProvinceInfoPanel.FadeTo(1, 250, Easing.CubicOut),
                ProvinceInfoPanel.TranslateTo(0, 0, 250, Easing.CubicOut)
            );
        }
    }

    /// <summary>
    /// Fades to 0 and slides back to -40 over 200 ms in parallel, and hides the panel only after
    /// both finish so it stays visible during the exit.
    /// </summary>
    private async void CloseProvinceInfoPanel()
    {
        if (ProvinceInfoPanel.IsVisible)
        {
            await Task.WhenAll(
                ProvinceInfoPanel.FadeTo(0, 200, Easing.CubicIn),
                ProvinceInfoPanel.TranslateTo(-40, 0, 200, Easing.CubicIn)
            );
            ProvinceInfoPanel.IsVisible = false;
        }
    }

    /// <summary>
    /// CloseProvinceInfoPanel is not awaited, so the selection is cleared and the canvas redrawn
    /// while the panel is still animating out.
    /// </summary>
    private void OnCloseProvinceInfoTapped(object sender, EventArgs e)
    {
        CloseProvinceInfoPanel();
        _selectedProvinceId = null;
        _canvasView?.InvalidateSurface();
    }

    private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        // Only NetworkAccess.Internet counts as connected; any other access level takes the
        // disconnected path.
        UpdateConnectionUI(e.NetworkAccess == NetworkAccess.Internet);
    }

    /// <summary>
    /// Calls coordinate only through _disconnectCts: non-null means a disconnect countdown is
    /// pending or has completed, null means the last event was a reconnect.
    /// </summary>
    private async void UpdateConnectionUI(bool isConnected)
    {
        try
        {
            if (!isConnected)
            {
                // A second disconnect cancels the earlier countdown, whose call then ends in the
                // TaskCanceledException handler, and starts a fresh 5-second window, so repeated
                // drops restart the count.
                if (_disconnectCts != null)
                {
                    _disconnectCts.Cancel();
                    _disconnectCts.Dispose();
                }

                _disconnectCts = new CancellationTokenSource();
                var disconnectToken = _disconnectCts.Token;

                // The UI changes are queued to the main thread; the delay below starts without
                // waiting for them to run.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    ConnectionStatusOverlay.IsVisible = true;
                    _ = ConnectionStatusOverlay.FadeTo(1, 250);
                    // 🟡 Yellow warning state lasting 5 seconds
                    ConnectionStatusOverlay.BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#E6F57F17"); // Yellow/Amber
                    ConnectionIconLabel.Text = "⚠️";
                    ConnectionStatusMessage.Text = "ارتباط ضعیف است! در حال تلاش مجدد...";
                    ConnectionReconnectingIndicator.IsVisible = true;
                });

                // Cancellation by a later event throws TaskCanceledException here, which skips the
                // red state entirely.
                await Task.Delay(5000, disconnectToken);

                // If 5 seconds completely pass without cancellation, transition to red restricted state!
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    ConnectionStatusOverlay.BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#E6D32F2F"); // Red
                    ConnectionIconLabel.Text = "❌";
                    ConnectionStatusMessage.Text = "اینترنت شما قطع شده است.";
                    ConnectionReconnectingIndicator.IsVisible = false;
                    
                    // 🔥 Block all touch/click interactions across the entire page!
                    this.InputTransparent = true;
                });
            }
            else
            {
                // Connectivity was restored from device OS: Cancel the local 5-second timer
                if (_disconnectCts != null)
                {
                    _disconnectCts.Cancel();
                    _disconnectCts.Dispose();
                    // Clearing the field is what the delayed hide inside the lambda below checks
                    // to know no new outage began in the meantime.
                    _disconnectCts = null;
                }

                // The overlay is never made visible in this branch, so a reconnect that arrives
                // with no earlier disconnect only recolors a hidden overlay. Exceptions thrown
                // after this lambda's awaits do not reach the surrounding try.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // 🟢 Green success state
                    ConnectionStatusOverlay.BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#E6388E3C"); // Green
                    ConnectionIconLabel.Text = "✔️";
                    ConnectionStatusMessage.Text = "اتصال برقرار شد!";
                    ConnectionReconnectingIndicator.IsVisible = false;
                    
                    // 🔥 Enable touch/click interactions back!
                    this.InputTransparent = false;

                    // Refresh SignalR connection silently
                    try
                    {
                        // Any failure here is swallowed, and the green state is already shown
                        // before the reconnect attempt finishes.
                        await signalRService.EnsureConnectedSilentlyAsync();
                    }
                    catch { }

                    // The green confirmation stays on screen for 2 seconds before fading out. The
                    // overlay is hidden only after the fade finishes, and not at all when a new
                    // outage has shown its warning meanwhile.
                    await Task.Delay(2000);
                    if (_disconnectCts != null) return;
                    await ConnectionStatusOverlay.FadeTo(0, 300);
                    ConnectionStatusOverlay.IsVisible = false;
                });
            }
        }
        catch (TaskCanceledException)
        {
            // Expected if connection is restored within/before the 5-second timeout.
        }
        catch (Exception ex)
        {
            // Any other exception is only logged; the overlay is left in whatever state it had
            // reached.
            Debug.WriteLine($"🌐 Connected Check Error: {ex.Message}");
        }
    }

    /// <summary>
    /// Online restores the green indicator and lets UpdateTurnStatusUI rewrite the turn label;
    /// offline turns the indicator gray and overrides the turn label until the next
    /// UpdateTurnStatusUI call.
    /// </summary>
    private void HandleOpponentConnectionChanged(bool isOnline)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (isOnline)
            {
                // ✅ حریف به بازی متصل شد: نوار سبز و نمایش نوبت فعلی
                OpponentStatusIndicator.BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#4CAF50");
                UpdateTurnStatusUI();
            }
            else
            {
                // ❌ حریف کلاً از بازی خارج شده: نوار خاکستری و ردیاب پیام به روز شده
                OpponentStatusIndicator.BackgroundColor = Colors.Gray;
                TurnStatusLabel.Text = "حریف در حال اتصال مجدد...";
                TurnStatusLabel.TextColor = Colors.Gray;
            }
        });
    }

    /// <summary>
    /// Top-level fields are overwritten unconditionally, nulls included. Existing player profiles
    /// are updated in place, keeping the same object: gold, hero position, hero alive flag and wall
    /// type are always copied, while HeroLevels, Name, Avatar, Faction and HeroType are copied only
    /// when the snapshot carries a non-null, non-empty or non-None value. TroopLevels is not copied
    /// here, so level badges keep the local profile's values.
    /// </summary>
    private void MergeStateIntoCurrentGame(GameMatchStateDto state)
    {
        _currentGame.Status = state.Status;
        _currentGame.CurrentTurn = state.CurrentTurn;
        _currentGame.TurnCount = state.TurnCount;
        _currentGame.TurnStartedAt = state.TurnStartedAt;
        _currentGame.LastActionLog = state.LastActionLog;
        _currentGame.LastAiMove = state.LastAiMove;
        _currentGame.Stats = state.Stats;

        if (state.Player1 != null && _currentGame.Player1 != null)
        {
            _currentGame.Player1.Gold = state.Player1.Gold;
            _currentGame.Player1.HeroProvinceId = state.Player1.HeroProvinceId;
            _currentGame.Player1.IsHeroAlive = state.Player1.IsHeroAlive;
            _currentGame.Player1.WallType = state.Player1.WallType;
            if (state.Player1.HeroLevels != null) _currentGame.Player1.HeroLevels = state.Player1.HeroLevels;
            if (!string.IsNullOrEmpty(state.Player1.Name)) _currentGame.Player1.Name = state.Player1.Name;
            if (!string.IsNullOrEmpty(state.Player1.Avatar)) _currentGame.Player1.Avatar = state.Player1.Avatar;
            if (state.Player1.Faction != FactionType.None) _currentGame.Player1.Faction = state.Player1.Faction;
            if (state.Player1.HeroType != HeroType.None) _currentGame.Player1.HeroType = state.Player1.HeroType;
        }
        else if (state.Player1 != null)
        {
            // With no local profile yet, the snapshot's profile object is adopted whole; a null
            // snapshot profile leaves the local one untouched.
            _currentGame.Player1 = state.Player1;
        }

        if (state.Player2 != null && _currentGame.Player2 != null)
        {
            _currentGame.Player2.Gold = state.Player2.Gold;
            _currentGame.Player2.HeroProvinceId = state.Player2.HeroProvinceId;
            _currentGame.Player2.IsHeroAlive = state.Player2.IsHeroAlive;
            _currentGame.Player2.WallType = state.Player2.WallType;
            if (state.Player2.HeroLevels != null) _currentGame.Player2.HeroLevels = state.Player2.HeroLevels;
            if (!string.IsNullOrEmpty(state.Player2.Name)) _currentGame.Player2.Name = state.Player2.Name;
            if (!string.IsNullOrEmpty(state.Player2.Avatar)) _currentGame.Player2.Avatar = state.Player2.Avatar;
            if (state.Player2.Faction != FactionType.None) _currentGame.Player2.Faction = state.Player2.Faction;
            if (state.Player2.HeroType != HeroType.None) _currentGame.Player2.HeroType = state.Player2.HeroType;
        }
        else if (state.Player2 != null)
        {
            _currentGame.Player2 = state.Player2;
        }

        _isPlayersTurn = _currentGame.CurrentTurn == _myFaction;
        // Example: CurrentTurn Player2 with _myFaction Player1 makes _isPlayersTurn false and
        // _isAiTurnInProgress true, and clears _isProcessingAction.
        _isAiTurnInProgress = !_isPlayersTurn;
        // A turn handed to the other side ends what this side had pending (a timed-out turn's lock).
        if (!_isPlayersTurn) _isProcessingAction = false;

        // Sync Province stats dictionary
        foreach (var p in state.Provinces)
        {
            // Only provinces already in _provincesDict are updated; snapshot Ids with no local
            // entry are skipped, and local provinces absent from the snapshot keep their old
            // values. Troops takes the snapshot's dictionary reference rather than a copy.
            if (_provincesDict.TryGetValue(p.Id, out var local))
            {
                local.Troops = p.Troops;
                local.Gold = p.Gold;
                local.Miners = p.Miners;
                // Each owning faction gets its own fill color at alpha 140 of 255; any faction
                // value other than the three listed becomes transparent.
                local.Faction = p.Faction;

                // Reapply color
                if (local.Faction == Faction.Player1) local.Color = SKColor.Parse("#1565c0").WithAlpha(140);
                else if (local.Faction == Faction.Player2) local.Color = SKColor.Parse("#b71c1c").WithAlpha(140);
                else if (local.Faction == Faction.Neutral) local.Color = SKColor.Parse("#6d4c41").WithAlpha(140);
                else local.Color = SKColors.Transparent;
            }
        }

        // These calls run after players and provinces are merged so they all read the new state;
        // the map cache is marked dirty before InvalidateSurface so the next paint rebuilds it
        // with the new ownership colors.
        ApplyPlayerDetails();
        BuildSharedBordersCache();
        UpdateScoreboard();
        UpdateTurnStatusUI();
        UpdateSurrenderButton();
        _isMapCacheDirty = true;
        _canvasView?.InvalidateSurface();
        // The turn timer restarts from the snapshot's TurnStartedAt instead of the current time.
        StartTurnTimer(_currentGame.TurnStartedAt);
    }
}
