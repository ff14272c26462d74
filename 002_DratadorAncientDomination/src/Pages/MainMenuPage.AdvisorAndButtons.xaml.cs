/*
 * Drives the main menu's tutorial advisor and its menu buttons from the current player's tutorial
 * step in the shared game state. UpdateTutorialAdvisorUI redraws the advisor from that step, from
 * the reward-ready flag and from the page-local closed flag; the close, reopen and reward handlers
 * each change that state first and then call it again. AnimateAdvisorAsync runs after every
 * redraw, so the advisor's floating loop follows the overlay's visibility. The other handlers play
 * a short press animation, report some tutorial actions to the API without waiting for them, and
 * then navigate.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using System.Net;
using System.Net.Http.Json;
using System.Threading;
using Dratador.AncientDomination.Views;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using SkiaSharp.Views.Maui;

namespace Dratador.AncientDomination.Pages;

public partial class MainMenuPage : ContentPage
{
    /// <summary>
    /// Redraws the advisor from current state and is the single place these controls are set. It
    /// hides the overlay when there is no step or when the user closed it locally. Otherwise it
    /// picks one of three button modes: claim (green) when the reward is ready and the step pays
    /// coins or gems, next (dark red) for NextDialog steps or a ready step with no reward, and
    /// hidden in all other cases. For example, RewardCoins 0 and RewardGems 5 still counts as
    /// having a reward.
    /// </summary>
    private void UpdateTutorialAdvisorUI()
    {
        try
        {
            var profile = _gameState.CurrentPlayer;
            if (profile != null && profile.CurrentTutorialStep != null)
            {
                var hasReward = profile.CurrentTutorialStep.RewardCoins > 0 || profile.CurrentTutorialStep.RewardGems > 0;
                
                // The locally closed flag wins over any active step. It is cleared only by the HUD
                // advisor request or by advancing to a new step.
                if (_isAdvisorClosedLocally)
                {
                    TutorialAdvisorOverlay.IsVisible = false;
                    _ = AnimateAdvisorAsync();
                    return;
                }

                TutorialAdvisorOverlay.IsVisible = true;
                TutorialDialogueBox.IsVisible = true;
                TutorialTitleLabel.Text = profile.CurrentTutorialStep.Title;
                TutorialTextLabel.Text = profile.CurrentTutorialStep.DialogueText;
                
                // This check comes before the NextDialog check, so a NextDialog step with a ready
                // reward shows the claim button rather than next.
                if (profile.IsTutorialRewardReady && hasReward)
                {
                    TutorialRewardButton.IsVisible = true;
                    TutorialRewardButtonText.Text = "دریافت جایزه";
                    TutorialRewardButtonIcon.Text = "🎁";

                    // Claim Theme
                    TutorialRewardButton.Stroke = new SolidColorBrush(Color.FromArgb("#228B22"));
                    TutorialRewardButton.Background = new LinearGradientBrush
                    {
                        StartPoint = new Microsoft.Maui.Graphics.Point(0, 0),
                        EndPoint = new Microsoft.Maui.Graphics.Point(0, 1),
                        GradientStops = new GradientStopCollection {
                            new GradientStop { Color = Color.FromArgb("#2E6B2E"), Offset = 0.0f },
                            new GradientStop { Color = Color.FromArgb("#1A4A1A"), Offset = 1.0f }
                        }
                    };
                }
                else if (profile.CurrentTutorialStep.TargetAction == MissionActionType.NextDialog || (!hasReward && profile.IsTutorialRewardReady))
                {
                    // Next / Finish Dialog
                    TutorialRewardButton.IsVisible = true;
                    TutorialRewardButtonText.Text = "بعدی"; 
                    TutorialRewardButtonIcon.Text = "▶";
                    
                    // Royal Dark Red Theme
                    TutorialRewardButton.Stroke = new SolidColorBrush(Color.FromArgb("#C9973B"));
                    TutorialRewardButton.Background = new LinearGradientBrush
                    {
                        StartPoint = new Microsoft.Maui.Graphics.Point(0, 0),
                        EndPoint = new Microsoft.Maui.Graphics.Point(0, 1),
                        GradientStops = new GradientStopCollection {
                            new GradientStop { Color = Color.FromArgb("#5A1810"), Offset = 0.0f },
                            new GradientStop { Color = Color.FromArgb("#2C0804"), Offset = 1.0f }
                        }
                    };
                }
                else
                {
                    TutorialRewardButton.IsVisible = false;
                }

                // Every branch calls the animation afterwards, so it can start or stop the float
                // loop to match the visibility just set.
                _ = AnimateAdvisorAsync();
            }
            else
            {
                // Hide if no step
                TutorialAdvisorOverlay.IsVisible = false;
                _ = AnimateAdvisorAsync();
            }
        }
        catch (Exception ex)
        {
            // Errors are only written to debug output, so a failed redraw leaves the controls in
            // whatever state they were partly set to.
            System.Diagnostics.Debug.WriteLine($"[MainMenuPage] Error updating tutorial advisor UI: {ex.Message}");
        }
    }

    /// <summary>
    /// Starts a looping float of the advisor image: it moves up 6 units over the first half of each
    /// 2400 ms cycle and back down over the second half, updating every 16 ms. The returned task
    /// completes at once and does not wait for the animation.
    /// </summary>
    private Task AnimateAdvisorAsync()
    {
        if (AdviserPersonImage == null) return Task.CompletedTask;

        // Abort existing animation to prevent duplicates
        AdviserPersonImage.AbortAnimation("AdvisorFloatAnim");

        // When the overlay is hidden, the call only stops the loop and does not start a new one.
        if (!TutorialAdvisorOverlay.IsVisible) return Task.CompletedTask;

        var animation = new Animation();
        
        var upAnim = new Animation(v => AdviserPersonImage.TranslationY = v, 0, -6, Easing.SinInOut);
        var downAnim = new Animation(v => AdviserPersonImage.TranslationY = v, -6, 0, Easing.SinInOut);
        
        animation.Add(0, 0.5, upAnim);
        animation.Add(0.5, 1, downAnim);
        
        // The repeat callback runs at the end of each cycle. Returning false stops the loop once
        // the overlay has been hidden.
        animation.Commit(AdviserPersonImage, "AdvisorFloatAnim", 16, 2400, Easing.Linear, null, () => 
        {
            if (!TutorialAdvisorOverlay.IsVisible)
            {
                AdviserPersonImage.AbortAnimation("AdvisorFloatAnim");
                return false;
            }
            return true;
        });
        
        return Task.CompletedTask;
    }

    private void OnTutorialAdvisorTapped(object? sender, EventArgs e)
    {
    }

    /// <summary>
    /// Shows a farewell message inside the dialogue for 3.5 seconds, then marks the advisor closed
    /// and redraws, which hides the overlay.
    /// </summary>
    private async void OnTutorialAdvisorCloseTapped(object? sender, EventArgs e)
    {
        // The closing flag ignores extra taps during the delay, so only one farewell and one close
        // happen.
        if (_isAdvisorClosing) return;
        _isAdvisorClosing = true;

        // Show farewell message
        TutorialTitleLabel.Text = "پیام مشاور";
        TutorialTextLabel.Text = "سرورم، در صورت نیاز می‌توانید دوباره مرا از طریق منوی بالای صفحه احضار کنید.";

        await Task.Delay(3500);

        _isAdvisorClosedLocally = true;
        _isAdvisorClosing = false;
        UpdateTutorialAdvisorUI();
    }

    /// <summary>
    /// Handles the advisor button in the top HUD. It clears the local close so the advisor
    /// reappears, but only when a tutorial step exists; otherwise it shows an info toast without
    /// awaiting it.
    /// </summary>
    private void TopHud_AdvisorRequested(object? sender, EventArgs e)
    {
        try
        {
            var profile = _gameState.CurrentPlayer;
            if (profile != null && profile.CurrentTutorialStep != null)
            {
                _isAdvisorClosedLocally = false;
                UpdateTutorialAdvisorUI();
            }
            else
            {
                _ = ToastService.ShowInfoAsync("شما در حال حاضر هیچ آموزش یا ماموریت ناتمامی ندارید.");
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"[MainMenuPage] Error requesting advisor: {ex.Message}");
        }
    }

    /// <summary>
    /// Advances or claims the current tutorial step. It exits early without a token or a step, so
    /// it does nothing after ClearSession.
    /// </summary>
    private async void OnTutorialRewardClicked(object? sender, EventArgs e)
    {
        try
        {
            if (string.IsNullOrEmpty(_gameState.Token)) return;
            var profile = _gameState.CurrentPlayer;
            if (profile == null || profile.CurrentTutorialStep == null) return;

            if (sender is View senderView)
            {
                await AnimateButtonPress(senderView);
            }

            // This is read before the no-reward branch changes the step locally, so the background
            // task below uses the original step's action.
            var isJustNextDialog = profile.CurrentTutorialStep.TargetAction == MissionActionType.NextDialog;

            // Handle Next Dialog / Step without API claim
            if (profile.CurrentTutorialStep.RewardCoins <= 0 && profile.CurrentTutorialStep.RewardGems <= 0)
            {
                _ = Task.Run(async () =>
                {
                    try
                    {
                        if (isJustNextDialog && !profile.IsTutorialRewardReady)
                        {
                            await _apiClient.TriggerTutorialActionAsync(_gameState.Token, MissionActionType.NextDialog);
                        }
                        await _apiClient.ClaimTutorialRewardAsync(_gameState.Token);
                    }
                    catch { }
                });

                // The next quest is looked up by the incremented id as a string. For example, step
                // 4 becomes id 5, which is looked up under the key "5". A missing key sets the
                // step to null, and the redraw then hides the advisor.
                profile.CurrentTutorialStepId++;
                if (GameDataRegistry.Quests.TryGetValue(profile.CurrentTutorialStepId.ToString(), out var nextQuest))
                {
                    profile.CurrentTutorialStep = nextQuest;
                }
                else
                {
                    profile.CurrentTutorialStep = null; // Finished all steps
                }
                profile.IsTutorialRewardReady = false;

                // Reset local closure so the new dialogue displays
                _isAdvisorClosedLocally = false;

                UpdateTutorialAdvisorUI();
                return;
            }

            // Normal API Claim
            if (isJustNextDialog && !profile.IsTutorialRewardReady)
            {
                await _apiClient.TriggerTutorialActionAsync(_gameState.Token, MissionActionType.NextDialog);
            }

            var response = await _apiClient.ClaimTutorialRewardAsync(_gameState.Token);
            // On success the dialogue box is hidden behind the reward modal, which is not awaited,
            // and then the profile is reloaded before the HUD is refreshed. A null or failed
            // response leaves everything as it was.
            if (response != null && response.Success)
            {
                TutorialDialogueBox.IsVisible = false;

                // Show spectacular reward modal popup
                RewardModal.ShowRewardModalAsync("جایزه آموزش", "chest_war_spoils_opened.png", response.Coins, response.Gems);

                await RefreshProfileAsync();
                TopHud.UpdateUI();
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"[MainMenuPage] Error claiming tutorial reward: {ex.Message}");
        }
    }

    /// <summary>
    /// Removes the persisted token from preferences as well as the in-memory token and player.
    /// Handlers that check the token then return early.
    /// </summary>
    private void ClearSession()
    {
        Preferences.Default.Remove("user_token");
        _gameState.Token = null;
        _gameState.CurrentPlayer = null;
    }

    /// <summary>
    /// Stops the chest pulse and shows the spinner while navigating to the hub. The finally block
    /// always hides the spinner and restarts the pulse, whether navigation succeeded or threw.
    /// </summary>
    private async void OnStartBattleClicked(object? sender, EventArgs e)
    {
        // Stop pulse while loading
        _pulseCts?.Cancel();
        SetStartBattleLoading(true);
        // The short delay lets the spinner render before navigation work starts.
        await Task.Delay(50); // allow UI to update

        try
        {
            // Tutorial action reports in these handlers are fire-and-forget and run alongside
            // navigation. Their failures are not observed here.
            _ = _apiClient.TriggerTutorialActionAsync(_gameState.Token!, MissionActionType.OnlineBattle);
            await NavigationHelper.GoToAsync<MainHubPage>();
        }
        catch (Exception ex)
        {
            await ToastService.ShowErrorAsync("خطا در باز کردن صفحه: " + ex.Message);
        }
        finally
        {
            SetStartBattleLoading(false);
            StartPulseAnimation();
        }
    }

    private async void OnLeaderboardClicked(object? sender, EventArgs e)
    {
        // The press animation, about 230 ms, is awaited so it finishes before the page changes.
        if (sender is View v) await AnimateButtonPress(v);
        await NavigationHelper.GoToAsync(nameof(LeaderboardPage));
    }

    private async void OnPlayerHistoryClicked(object? sender, EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        await NavigationHelper.GoToAsync(nameof(PlayerHistoryPage));
    }

    private async void OnUserGuideClicked(object? sender, EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        await NavigationHelper.GoToAsync(nameof(UserGuidePage));
    }

    private async void OnPlayerRoadmapClicked(object? sender, EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        await NavigationHelper.GoToAsync(nameof(PlayerRoadmap));
    }

    private async void OnGameShopClicked(object? sender, System.EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        _ = _apiClient.TriggerTutorialActionAsync(_gameState.Token!, MissionActionType.OpenShop);
        await NavigationHelper.GoToAsync(nameof(GameShopPage));
    }

    private async void OnReferralClicked(object? sender, System.EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        await NavigationHelper.GoToAsync(nameof(ReferralPage));
    }

    private async void OnClanClicked(object? sender, EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        _ = _apiClient.TriggerTutorialActionAsync(_gameState.Token!, MissionActionType.OpenAlliance);
        await NavigationHelper.GoToAsync(nameof(ClanPage));
    }

    private async void OnEmpireLeagueClicked(object? sender, EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        _ = _apiClient.TriggerTutorialActionAsync(_gameState.Token!, MissionActionType.OpenLeague);
        await NavigationHelper.GoToAsync(nameof(EmpireLeaguePage));
    }

    private async void OnEmpireStoryClicked(object? sender, System.EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        await AlertService.ShowCustomAlertAsync("داستان امپراتوری", "این بخش در حال توسعه است و به زودی به بازی اضافه می‌شود.", "باشه", "", "#C9973B");
    }

    private async void OnMissionsClicked(object? sender, System.EventArgs e)
    {
        if (sender is View v) await AnimateButtonPress(v);
        _ = _apiClient.TriggerTutorialActionAsync(_gameState.Token!, MissionActionType.OpenMissions);
        await NavigationHelper.GoToAsync<MissionPage>();
    }

    /// <summary>
    /// Fades and scales the HUD and chests to full opacity and size together over 450 ms,
    /// completing when all four animations finish.
    /// </summary>
    private async Task PlayEntranceAnimation()
    {
        await Task.WhenAll(
            TopHud.FadeTo(1, 450, Easing.CubicOut),
            TopHud.ScaleTo(1, 450, Easing.CubicOut),
            ChestsContainer.FadeTo(1, 450, Easing.CubicOut),
            ChestsContainer.ScaleTo(1, 450, Easing.CubicOut)
        );
    }

    /// <summary>
    /// Creates a new chest animator on the thread pool. The previous token source is cancelled
    /// first, so only the newest animator's token is live. The token is also passed to Task.Run, so
    /// a cancellation before start prevents the run.
    /// </summary>
    private void StartPulseAnimation()
    {
        var animator = new ChestAnimator();
        animator.Owner = this;
        _pulseCts?.Cancel();
        _pulseCts = new CancellationTokenSource();
        animator.token = _pulseCts.Token;

        _ = Task.Run(animator.RunChestAnimations, animator.token);
    }

    /// <summary>
    /// Shrinks to 92% over 70 ms, then springs back to full size over 160 ms.
    /// </summary>
    private static async Task AnimateButtonPress(View view)
    {
        // Make button smaller (press down)
        await view.ScaleTo(0.92, 70, Easing.CubicIn);
        // Bounce back with spring
        await view.ScaleTo(1.0, 160, Easing.SpringOut);
    }

    /// <summary>
    /// Fades a row in while growing it to 120% over 200 ms, shrinks it back over 150 ms, then
    /// pauses 300 ms. Awaiting it for several rows in sequence takes about 650 ms per row.
    /// </summary>
    private async Task AnimateRewardRow(View row)
    {
        await Task.WhenAll(
            row.FadeTo(1, 200),
            row.ScaleTo(1.2, 200, Easing.CubicOut)
        );
        await row.ScaleTo(1, 150, Easing.CubicIn);
        await Task.Delay(300);
    }

    /// <summary>
    /// Sets both running and visibility, so the hidden indicator does not keep spinning.
    /// </summary>
    private void SetStartBattleLoading(bool isLoading)
    {
        StartBattleLoadingIndicator.IsRunning = isLoading;
        StartBattleLoadingIndicator.IsVisible = isLoading;
    }

    /// <summary>
    /// Tapping the overlay outside the HUD menu closes the menu.
    /// </summary>
    private void OnMenuOverlayClicked(object? sender, EventArgs e)
    {
        TopHud.IsMenuOpen = false;
    }

    protected override bool OnBackButtonPressed()
    {
        return true; // Always block system back button from exiting the game or navigating away.
    }
}
