/*
 * Drives the move sheet on the game board: it previews the outcome of sending troops from the
 * selected source province to the target, submits the move to the server, and applies each
 * incoming match state to the map. UpdateTotalsUI reads the slider values in _activeActionSliders
 * and the per-type powers in _activeTroopPowers. It then writes either support totals or an attack
 * chance breakdown. OnConfirmActionClicked builds an ActionRequest from the same sliders and hands
 * the API call to ProcessTurnAsync, which uses _isProcessingAction and the turn flags to block
 * input while the move is in flight. ApplyGameState later rebuilds _provinces, their outlines and
 * colours, and resets the turn flags from the match's current turn.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using System.Linq;
using SkiaSharp;
using PointF = Microsoft.Maui.Graphics.PointF;

namespace Dratador.AncientDomination.Pages;

public partial class GameBoardPage : ContentPage
{
    /// <summary>
    /// Recomputes every figure on the open sheet from the current slider positions, so it must run
    /// again whenever a slider, the hero switch or the mode changes.
    /// </summary>
    private void UpdateTotalsUI()
    {
        // Exits early, without touching the labels, when the sheet is not tied to both a source
        // and a target province.
        if (_sourceProvince == null || _targetProvince == null) return;

        // Counts raw troops: each slider value is rounded to a whole number before summing, so
        // 12.6 and 7.4 add up to 13 + 7 = 20.
        int totalSelected = _activeActionSliders.Values.Sum(s => (int)Math.Round(s.Value));

        // 1. Already showing: Source Remaining Troops
        SourceRemainingLabel.Text = UIHelper.FormatNumber(_sourceProvince.TotalTroops - totalSelected);

        // 2. Determine Opponent and Player Profiles
        PlayerProfile? playerProfile = _myFaction == Faction.Player1 ? _currentGame!.Player1 : _currentGame!.Player2;
        // Weights each slider's count by its troop type's power, using 1 when the type has no
        // power entry; 100 units at power 3 plus 50 units with no entry give 350.
        int selectedAttackPower = _activeActionSliders.Sum(kvp => (int)Math.Round(kvp.Value.Value) * (_activeTroopPowers.TryGetValue(kvp.Key, out int pow) ? pow : 1));
        // Stays 0 in support mode; only the attack branch builds up a chance value.
        int totalChancePercentage = 0;

        // Support mode only reinforces, so no chance analysis is built and the battle container is
        // left as it is.
        if (_isSupportMode)
        {
            // Support Mode: Show Selected Power and New Province Total
            MidInfoLabel.Text = UIHelper.FormatNumber(totalSelected);
            // Shows the target's troop count after the transfer would land, for example 2000 + 500
            // = 2500.
            TargetTotalLabel.Text = UIHelper.FormatNumber(_targetProvince.TotalTroops + totalSelected);
        }
        else
        {
            // Attack Mode: Clear and populate BattleAnalysisDetailsContainer
            BattleAnalysisDetailsContainer.Children.Clear();

            // A. Base Attack Chance (+10% Base Chance, independent of troops count)
            totalChancePercentage = 10;
            // The container was just cleared, so rows appear in the order they are added: base
            // chance, faction effects, heroes, then the total.
            AddBattleAnalysisRow("🎲", "شانس پایه حمله", "+10%", "#B0A08A");

            // B. Check My Faction Ability (+10%)
            PlayerProfile? opponentProfile = _myFaction == Faction.Player1 ? _currentGame.Player2 : _currentGame.Player1;

            // Dictionary lookups guard every step, so a missing profile, faction entry or ability
            // skips the bonus instead of throwing.
            if (playerProfile != null && GameDataRegistry.Factions.TryGetValue(playerProfile.Faction, out var myFInfo) && myFInfo.Ability != null)
            {
                if (myFInfo.Ability.FactionAbilityType == FactionAbilityType.AlwaysPositiveLuck)
                {
                    totalChancePercentage += 10;
                    AddBattleAnalysisRow("🛡", $"شانس امپراتوری شما ({myFInfo.FarsiName})", "+10%", "#4caf50");
                }
            }

            // C. Check Opponent Faction Ability (-10%)
            if (opponentProfile != null && _targetProvince.Faction != Faction.Neutral && GameDataRegistry.Factions.TryGetValue(opponentProfile.Faction, out var oFInfo) && oFInfo.Ability != null)
            {
                // This penalty applies only when the target is not neutral, so attacks on neutral
                // provinces never lose chance to the opponent's faction.
                if (oFInfo.Ability.FactionAbilityType == FactionAbilityType.AlwaysNegetiveEnemyLuck)
                {
                    totalChancePercentage -= 10;
                    AddBattleAnalysisRow("🏰", $"تاثیر امپراتوری دشمن ({oFInfo.FarsiName})", "-10%", "#e74c3c");
                }
            }

            // D. Check My Hero Ability (Attack Boost & Chance Boost, only if UseHeroSwitch is toggled and stationed in Source Province)
            if (playerProfile != null && playerProfile.IsHeroAlive && playerProfile.HeroProvinceId == _sourceProvince.Id && UseHeroSwitch.IsToggled)
            {
                // This block runs only when my hero is alive, stationed in the source province and
                // the switch is on, matching the hero flag that OnConfirmActionClicked sends.
                if (GameDataRegistry.Heroes.TryGetValue(playerProfile.HeroType, out var myHInfo))
                {
                    // Falls back to level 1 when the profile has no level map or no entry for this
                    // hero type.
                    int myHLvl = (playerProfile.HeroLevels != null && playerProfile.HeroLevels.TryGetValue(playerProfile.HeroType, out int l)) ? l : 1;
                    // If the resolved level has no definition, the hero adds nothing and no row is
                    // shown.
                    if (myHInfo.Levels != null && myHInfo.Levels.TryGetValue(myHLvl, out var lvlInfo))
                    {
                        int atkPowerPercent = lvlInfo.Ability.AttackPower; 
                        int atkChancePercent = lvlInfo.Ability.ChancePower;

                        // The boost is a percentage of the raw troop count, not of the weighted
                        // power, and the cast truncates: 333 troops at 10% gives 33.3, shown as
                        // +33.
                        int atkBoost = (int)(totalSelected * (atkPowerPercent / 100.0));
                        selectedAttackPower += atkBoost; 
                        // The hero's chance percent is added as-is, so a strong hero can push the
                        // total above the top badge threshold alone.
                        totalChancePercentage += atkChancePercent;

                        AddBattleAnalysisRow("👑", $"قهرمان شما ({myHInfo.Name} Lv.{myHLvl})", $"+{atkChancePercent}% شانس | +{atkBoost} قدرت", "#C9973B");
                    }
                }
            }

            // E. Check Opponent Hero Ability (Stationed in Target Province: Defence Boost & Chance Penalty)
            if (opponentProfile != null && opponentProfile.IsHeroAlive && opponentProfile.HeroProvinceId == _targetProvince.Id)
            {
                // Unlike my hero's check, this one also requires the hero's base Ability to be
                // non-null before reading level data.
                if (GameDataRegistry.Heroes.TryGetValue(opponentProfile.HeroType, out var opHInfo) && opHInfo.Ability != null)
                {
                    int opHLvl = (opponentProfile.HeroLevels != null && opponentProfile.HeroLevels.TryGetValue(opponentProfile.HeroType, out int l)) ? l : 1;
                    if (opHInfo.Levels != null && opHInfo.Levels.TryGetValue(opHLvl, out var lvlInfo))
                    {
                        // The defence value is only displayed in the row; no total computed here
                        // uses it.
                        int defensePenalty = lvlInfo.Ability.DefencePower;
                        int defenceChancePercent = lvlInfo.Ability.ChancePower;

                        // With the 10% base and an enemy hero worth 15%, the total drops to -5%,
                        // which falls in the second badge band below.
                        totalChancePercentage -= defenceChancePercent;

                        AddBattleAnalysisRow("☠️", $"قهرمان دشمن ({opHInfo.Name} Lv.{opHLvl})", $"-{defenceChancePercent}% شانس | +{defensePenalty}% دفاع", "#e74c3c");
                    }
                }
            }

            // F. Add Final Total Stats visually clear under the last item
            var totalRow = new Border
            {
                BackgroundColor = Color.Parse("#1Affffff"), // Very light tint
                Stroke = Color.Parse("#2196f3"),
                StrokeThickness = 1,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 8 },
                Padding = 10,
                Margin = new Thickness(0, 5, 0, 0),
                Content = new Label
                {
                    Text = $"مجموع شانس: {totalChancePercentage}% | قدرت تهاجمی: +{UIHelper.FormatNumber(selectedAttackPower)}",
                    TextColor = Colors.White,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.Center
                }
            };
            // The total row is appended last, so it sits under every analysis row.
            BattleAnalysisDetailsContainer.Children.Add(totalRow);

            // Update the central panel (MidInfoBorder) to serve as the Target Chance Indicator board
            MidInfoLabel.Text = UIHelper.FormatNumber(selectedAttackPower);
            // Each branch below assigns all three strings, and the bands are checked from lowest
            // to highest.
            string badgeText;
            string badgeColor;
            string borderColor;
            // Bands: below -10, -10 to -1, 0 to 4, 5 to 14, and 15 or more; the bare 10% base
            // lands in the fourth band, and base plus an enemy faction penalty (0%) lands in the
            // third.
            if (totalChancePercentage < -10)
            {
                badgeText = $"🔴 خودکشی! ({totalChancePercentage}%)";
                badgeColor = "#b71c1c"; // Deep red badge
                borderColor = "#b71c1c";
            }
            else if (totalChancePercentage < 0)
            {
                badgeText = $"🟠 خطرناک ({totalChancePercentage}%)";
                badgeColor = "#FF6D00"; // Orange badge
                borderColor = "#FF6D00";
            }
            else if (totalChancePercentage < 5)
            {
                badgeText = $"🟡 ریسکدار ({totalChancePercentage}%)";
                badgeColor = "#FFD700"; // Gold badge
                borderColor = "#C9973B";
            }
            else if (totalChancePercentage < 15)
            {
                badgeText = $"🟢 مطلوب ({totalChancePercentage}%)";
                badgeColor = "#4caf50"; // Green badge
                borderColor = "#4caf50";
            }
            else
            {
                badgeText = $"🌟 پیروزی قطعی! ({totalChancePercentage}%)";
                badgeColor = "#FFD700"; // Gold badge
                borderColor = "#FFD700";
            }
            // The badge colour and the border colour differ only in the 0 to 4 band.
            MidSubLabel.Text = badgeText;
            MidSubLabel.TextColor = Color.Parse(badgeColor);
            MidSubLabel.IsVisible = true; // Visible only in Attack Mode
            MidInfoBorder.Stroke = Color.Parse(borderColor);

            // In attack mode the target total shows the defender's current troops unchanged, since
            // the attack does not add to them.
            TargetTotalLabel.Text = UIHelper.FormatNumber(_targetProvince.TotalTroops);
        }
    }

    /// <summary>
    /// Appends one three-column row to the analysis container: icon and value take their natural
    /// width, and the title fills the rest.
    /// </summary>
    private void AddBattleAnalysisRow(string icon, string title, string value, string colorHex)
    {
        // The vertical margin of 2 on each side spaces the stacked rows.
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Auto }
            },
            ColumnSpacing = 10,
            Margin = new Thickness(0, 2)
        };

        var iconLabel = new Label
        {
            Text = icon,
            FontSize = 16,
            VerticalOptions = LayoutOptions.Center
        };

        var titleLabel = new Label
        {
            Text = title,
            TextColor = Color.Parse(colorHex),
            FontSize = 13,
            VerticalOptions = LayoutOptions.Center
        };

        var valueLabel = new Label
        {
            Text = value,
            TextColor = Colors.White,
            FontSize = 13,
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.End
        };

        // Each label is added and then given its column; without SetColumn all three would stack
        // in column 0.
        grid.Children.Add(iconLabel);
        Grid.SetColumn(iconLabel, 0);

        grid.Children.Add(titleLabel);
        Grid.SetColumn(titleLabel, 1);

        grid.Children.Add(valueLabel);
        Grid.SetColumn(valueLabel, 2);

        // The row is only appended here, so clearing old rows is left to UpdateTotalsUI before it
        // calls this.
        BattleAnalysisDetailsContainer.Children.Add(grid);
    }

    /// <summary>
    /// Toggling the hero adds or removes the hero row and its boost, so the whole preview is
    /// recalculated.
    /// </summary>
    private void OnUseHeroSwitchToggled(object sender, ToggledEventArgs e)
    {
        UpdateTotalsUI();
    }

    /// <summary>
    /// Makes the modal visible first so the fade and scale can be seen; both animations start
    /// together and are not awaited.
    /// </summary>
    private void OnBattleAnalysisClicked(object sender, EventArgs e)
    {
        BattleAnalysisModal.IsVisible = true;
        // The close handler leaves opacity at 0 and scale at 0.8, so reopening animates back from
        // those values.
        BattleAnalysisModal.FadeTo(1, 200, Easing.CubicOut);
        BattleAnalysisModal.ScaleTo(1.0, 200, Easing.SpringOut);
    }

    /// <summary>
    /// Waits for both closing animations before hiding, so the fade-out plays in full.
    /// </summary>
    private async void OnCloseBattleAnalysisClicked(object sender, EventArgs e)
    {
        await Task.WhenAll(
            BattleAnalysisModal.FadeTo(0, 200, Easing.CubicIn),
            BattleAnalysisModal.ScaleTo(0.8, 200, Easing.CubicIn)
        );
        BattleAnalysisModal.IsVisible = false;
    }

    /// <summary>
    /// async void, so callers continue as soon as the first await is reached; the selection fields
    /// are cleared only after the animations finish.
    /// </summary>
    private async void CloseActionBottomSheet()
    {
        // The analysis modal is hidden at once, without waiting for its fade, so it vanishes
        // together with the sheet.
        if (BattleAnalysisModal.IsVisible)
        {
            BattleAnalysisModal.FadeTo(0, 200);
            BattleAnalysisModal.IsVisible = false;
        }

        // The overlay and the sheet fade together; hiding them waits until all three animations
        // finish.
        await Task.WhenAll(
            OverlayBackground.FadeTo(0, 200, Easing.Linear),
            ActionBottomSheet.FadeTo(0, 200, Easing.CubicIn),
            ActionBottomSheet.ScaleTo(0.8, 200, Easing.CubicIn)
        );

        // Camera controls come back only after the sheet is hidden.
        ActionBottomSheet.IsVisible = false;
        OverlayBackground.IsVisible = false;
        CameraControls.IsVisible = true;

        // Reset selections
        _selectedProvinceId = null;
        _sourceProvince = null;
        _targetProvince = null;
        // Redraws the map once the fields are null, so the source and target no longer draw as
        // selected.
        _canvasView?.InvalidateSurface();
    }

    /// <summary>
    /// Both checks run independently, so a tap closes whichever sheet is open, and both if both are
    /// visible.
    /// </summary>
    private void OnOverlayTapped(object sender, TappedEventArgs e)
    {
        if (ActionBottomSheet.IsVisible)
        {
            CloseActionBottomSheet();
        }
        
        if (CapitalBottomSheet.IsVisible)
        {
            CloseCapitalBottomSheet();
        }
    }

    /// <summary>
    /// Cancel just closes the sheet; nothing is sent and the selection is reset.
    /// </summary>
    private void OnCancelActionClicked(object sender, EventArgs e)
    {
        CloseActionBottomSheet();
    }

    /// <summary>
    /// Validates the chosen troops, builds the request, and sends it as a transfer or an attack
    /// depending on the mode.
    /// </summary>
    private async void OnConfirmActionClicked(object sender, EventArgs e)
    {
        // _isProcessingAction blocks a second submission while a move is still in flight;
        // ProcessTurnAsync clears it.
        if (_isProcessingAction || _sourceProvince == null || _targetProvince == null) return;

        int totalToSend = _activeActionSliders.Values.Sum(s => (int)Math.Round(s.Value));
        if (totalToSend <= 0)
        {
            await ToastService.ShowErrorAsync("هیچ نیرویی برای ارسال انتخاب نشده است.");
            return;
        }

        // The source must keep at least 1000 troops: from 5000, sending 4500 leaves 500 and is
        // rejected, while sending 4000 is allowed.
        if (_sourceProvince.TotalTroops - totalToSend < 1000)
        {
            await ToastService.ShowErrorAsync("باید حداقل ۱۰۰۰ نیرو در استان مبدأ باقی بماند.");
            return;
        }

        // Lock UI
        _isProcessingAction = true;

        // The hero goes only if its container is shown and the switch is on.
        bool useHero = HeroContainer.IsVisible && UseHeroSwitch.IsToggled;
        // Troop types with a rounded count of zero are left out of the request.
        var troopsDict = new Dictionary<string, int>();
        foreach (var slider in _activeActionSliders)
        {
            int count = (int)Math.Round(slider.Value.Value);
            if (count > 0)
            {
                troopsDict[slider.Key] = count;
            }
        }

        // The request is built before the sheet closes, because closing later sets _sourceProvince
        // and _targetProvince to null.
        var request = new ActionRequest
        {
            GameId = _currentGame!.Id,
            SourceProvinceId = _sourceProvince.Id,
            TargetProvinceId = _targetProvince.Id,
            TroopsToSend = troopsDict,
            UseHero = useHero
        };

        // Close panel locally
        CloseActionBottomSheet();

        // _isSupportMode is read after closing; CloseActionBottomSheet does not reset it.
        if (_isSupportMode)
        {
            await ProcessTurnAsync(() => _apiClient.TransferTroopsAsync(request));
        }
        else
        {
            await ProcessTurnAsync(() => _apiClient.AttackProvinceAsync(request));
        }
    }

    /// <summary>
    /// Ends the player's turn in the UI, shows the processing overlay, then awaits the server call;
    /// on success the turn flags stay off until a new state arrives through ApplyGameState.
    /// </summary>
    private async Task ProcessTurnAsync(Func<Task> playerAction)
    {
        try
        {
            // The flags flip before the call, so the turn status shows the opponent's turn while
            // the server works.
            _isPlayersTurn = false;
            _isAiTurnInProgress = true;
            UpdateTurnStatusUI();

            // Update UI immediately to show "Server is thinking & processing"
            MainThread.BeginInvokeOnMainThread(() => 
            {
                ActionProcessingOverlay.IsVisible = true;
                ActionProcessingOverlay.FadeTo(1, 150, Easing.CubicOut);
            });

            // Send Move
            await playerAction();
        }
        catch (Exception ex)
        {
            // The first toast carries the full exception text and is not awaited; the second,
            // awaited toast gives the short network message.
            _ = ToastService.ShowErrorAsync($"Game turn processing error: {ex}");
            await ToastService.ShowErrorAsync("خطای شبکه \r\n ارتباط با سرور برقرار نشد.");
            _isPlayersTurn = true;
            _isAiTurnInProgress = false;
            UpdateTurnStatusUI();
        }
        finally
        {
            // Cleared on both success and failure, so the confirm button works again either way.
            _isProcessingAction = false;

            // Hide dimming overlay
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(300); // Give the server a short pause to finish AI turn & broadcast over SignalR
                await ActionProcessingOverlay.FadeTo(0, 200, Easing.CubicIn);
                ActionProcessingOverlay.IsVisible = false;
            });
        }
    }

    /// <summary>
    /// Replaces the local match state with a received GameMatch; any exception is caught and shown
    /// as a toast instead of propagating.
    /// </summary>
    private void ApplyGameState(GameMatch game)
    {
        try
        {
            // A null game, or one without provinces, leaves the current state untouched.
            if (game == null || game.Provinces == null || game.Provinces.Count == 0) return;

            // _currentGame is replaced before the faction is resolved, because the profile lookups
            // below read from it.
            _currentGame = game;

        // Resolve my faction using local playerId (PlayerProfile.Id)
        if (!string.IsNullOrWhiteSpace(playerId))
        {
            // A player id that matches neither profile resolves to Player1.
            if (_currentGame.Player1?.Id == playerId)
                _myFaction = Faction.Player1;
            else if (_currentGame.Player2?.Id == playerId)
                _myFaction = Faction.Player2;
            else
                _myFaction = Faction.Player1; // Fallback to Player1 if playerId lookup fails
        }
        else
        {
            // With no local player id, this side is treated as Player1.
            _myFaction = Faction.Player1;
        }

        // If CurrentTurn is neither faction, for example neutral, both flags mark it as not the
        // player's turn.
        _isPlayersTurn = game.CurrentTurn == _myFaction;
        _isAiTurnInProgress = !_isPlayersTurn;

        // 1. Preserve cached Skia paths from previous state to prevent losing them
        // if the SignalR server broadcast sends empty Province.Path outlines.
        var cachedPaths = _provinces.ToDictionary(p => p.Id, p => p.Path);

        // New collections are filled and swapped in at the end, so the old list stays in use until
        // the loop completes.
        var newProvinces = new List<Province>();
        var newProvincesDict = new Dictionary<int, Province>();

        // Create a fast dictionary from the static GameState cache for outline lookup
        var baseMapPaths = gameState.BaseMapProvinces?.ToDictionary(p => p.Id, p => p.PathData) ?? new Dictionary<int, string>();

        // Extract Id -1 representing "اقیانوس جهان"
        var oceanProvince = game.Provinces.FirstOrDefault(p => p.Id == -1);
        // The ocean entry becomes _worldContinentPath and is removed from the list, so it is never
        // processed as a playable province.
        if (oceanProvince != null)
        {
            // The payload's own path text wins; otherwise the base map text for id -1 is used, and
            // an empty result leaves the old world path unchanged.
            string? pathStr = !string.IsNullOrWhiteSpace(oceanProvince.PathData) ? oceanProvince.PathData : (baseMapPaths.TryGetValue(-1, out var bp) ? bp : string.Empty);
            if (!string.IsNullOrWhiteSpace(pathStr))
            {
                _worldContinentPath = SKPath.ParseSvgPathData(pathStr);
            }
            // This mutates the received game's list, so _currentGame also no longer contains the
            // ocean entry.
            game.Provinces.Remove(oceanProvince);
        }

        // A path is chosen in this order: the cached non-empty path from the previous state, then
        // the province's existing Path, then its own PathData, then the base map text.
        foreach (var p in game.Provinces)
        {
            // A. Retain Path
            if (cachedPaths.TryGetValue(p.Id, out var cachedPath) && cachedPath != null && !cachedPath.IsEmpty)
            {
                // Reusing the parsed SKPath avoids parsing the SVG again on every broadcast.
                p.Path = cachedPath;
            }
            else if (p.Path == null)
            {
                // PathData is written back so the province keeps the text its path was parsed
                // from.
                string? pathStr = !string.IsNullOrWhiteSpace(p.PathData) ? p.PathData : (baseMapPaths.TryGetValue(p.Id, out var bp) ? bp : string.Empty);
                if (!string.IsNullOrWhiteSpace(pathStr))
                {
                    p.Path = SKPath.ParseSvgPathData(pathStr);
                    p.PathData = pathStr;
                }
            }

            // B. Guarantee Path is non-null (prevents NullReferenceException in HitTest and Draw)
            if (p.Path == null)
            {
                p.Path = new SKPath();
            }

            // C. Map Faction & Color
            if (p.Faction == Faction.Player1)
            {
                // Each faction colour uses alpha 140 out of 255, so the map underneath shows
                // through.
                p.Color = SKColor.Parse("#1565c0").WithAlpha(140);
            }
            else if (p.Faction == Faction.Player2)
            {
                p.Color = SKColor.Parse("#b71c1c").WithAlpha(140);
            }
            else if (p.Faction == Faction.Neutral)
            {
                p.Color = SKColor.Parse("#6d4c41").WithAlpha(140);
            }
            else
            {
                // Provinces of any other faction get a transparent fill.
                p.Color = SKColors.Transparent;
            }

            newProvinces.Add(p);
            newProvincesDict[p.Id] = p;
        }

        // The list and its lookup dictionary are replaced together, so both index the same
        // province objects.
        _provinces = newProvinces;
        _provincesDict = newProvincesDict;

        // These refreshes run only after the new province collections are in place.
        ApplyPlayerDetails();

        BuildSharedBordersCache();

        UpdateScoreboard();
        UpdateTurnStatusUI();
        UpdateSurrenderButton();

        // Marks the cached map drawing as outdated, so the next draw rebuilds it from the new
        // provinces.
        _isMapCacheDirty = true;

        // Execute UI refresh operations on Main Thread
        MainThread.BeginInvokeOnMainThread(() =>
        {
            _canvasView?.InvalidateSurface();
            StartTurnTimer(game.TurnStartedAt);
        });
        }
        catch (Exception ex)
        {
            // Errors are reported on the main thread, since the toast is UI work.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await ToastService.ShowErrorAsync("ApplyGameState Error: " + ex.Message);
            });
        }
    }

    /// <summary>
    /// Merges the outlines of all provinces held by the opponent into one shape, and all of mine
    /// into another; provinces of any other faction are left out.
    /// </summary>
    private void UpdateCountryBorders()
    {
        // A side that holds no province with a drawable path keeps a null shape.
        _opponentShape = null;
        _myShape = null;

        Faction opponent = GetOpponentFaction();

        foreach (var p in _provinces)
        {
            // Provinces with a null or empty path contribute nothing to the outline.
            if (p.Path == null || p.Path.IsEmpty) continue;

            if (p.Faction == opponent)
            {
                // The first path is copied into a new SKPath so that later unions never change the
                // province's own path.
                _opponentShape = _opponentShape == null ? new SKPath(p.Path) : _opponentShape.Op(p.Path, SKPathOp.Union);
            }
            else if (p.Faction == _myFaction)
            {
                _myShape = _myShape == null ? new SKPath(p.Path) : _myShape.Op(p.Path, SKPathOp.Union);
            }
        }
    }
}
