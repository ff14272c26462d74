/*
 * Loads the player's current mission with the session token and exposes totals derived from it,
 * claims the mission reward, and verifies single tasks. The three commands share IsLoading as a
 * guard against overlapping calls. Claim and verify clear it before calling LoadMissionAsync so
 * the reload is not turned away, and finally clears it again. Mission and reward results are
 * written onto CurrentPlayer, which is taken from GameState at construction. The reward popup is
 * left to whatever subscribes to ShowRewardModalRequested.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Dratador.AncientDomination.Converters;

namespace Dratador.AncientDomination.ViewModels;

public partial class MissionViewModel : ObservableObject
{
    private readonly GameApiClient _apiClient;
    private readonly GameState _gameState;

    [ObservableProperty]
    private PlayerProfile _currentPlayer;

    [ObservableProperty]
    private MissionDisplayDto _currentMission;

    [ObservableProperty]
    private bool _isLoading;

    /// <summary>
    /// Each task counts at most its target. Tasks (5 of 3) and (1 of 4) give 3 + 1 = 4 out of a
    /// target of 7.
    /// </summary>
    public int TotalProgressCurrent => CurrentMission?.Tasks?.Sum(t => Math.Min(t.CurrentValue, t.TargetValue)) ?? 0;
    public int TotalProgressTarget => CurrentMission?.Tasks?.Sum(t => t.TargetValue) ?? 0;
    
    public double TotalProgressRatio 
    {
        get 
        {
            if (TotalProgressTarget == 0) return 0;
            // This is clamped to 1.0, and a zero target gives 0 instead of dividing by zero. With
            // the totals above, 4/7 ≈ 0.571.
            return Math.Min(1.0, (double)TotalProgressCurrent / TotalProgressTarget);
        }
    }

    /// <summary>
    /// A chest type found in GameDataRegistry uses its closed image. An unknown type falls back to
    /// "&lt;type&gt;.png", and no type gives "".
    /// </summary>
    public string ChestImagePath => !string.IsNullOrEmpty(CurrentMission?.RewardChestType) 
        ? (GameDataRegistry.Chests.TryGetValue(CurrentMission.RewardChestType, out var chest) ? chest.ClosedImageUrl : $"{CurrentMission.RewardChestType}.png")
        : "";

    public ImageSource ChestImageSource => ImageSource.FromFile(LocalImageConverter.ConvertStatic(ChestImagePath, null));

    /// <summary>
    /// These derived properties read CurrentMission but are not generated fields, so each needs an
    /// explicit change notification when the mission is replaced.
    /// </summary>
    partial void OnCurrentMissionChanged(MissionDisplayDto value)
    {
        OnPropertyChanged(nameof(CurrentMission));
        OnPropertyChanged(nameof(TotalProgressCurrent));
        OnPropertyChanged(nameof(TotalProgressTarget));
        OnPropertyChanged(nameof(TotalProgressRatio));
        OnPropertyChanged(nameof(ChestImagePath));
        OnPropertyChanged(nameof(ChestImageSource));
    }

    /// <summary>
    /// The arguments are chest name, image path, coins, gems and an optional item dictionary, which
    /// this class always passes as null. The returned task is awaited before the mission reloads.
    /// </summary>
    public event Func<string, string, int, int, Dictionary<string, int>?, Task>? ShowRewardModalRequested;

    public MissionViewModel(GameApiClient apiClient, GameState gameState)
    {
        _apiClient = apiClient;
        _gameState = gameState;
        
        CurrentPlayer = _gameState.CurrentPlayer;
        // Starting with an empty mission object gives bindings and the derived properties a
        // mission to read before the first load.
        CurrentMission = new MissionDisplayDto();
    }

    [RelayCommand]
    public async Task LoadMissionAsync()
    {
        if (IsLoading) return;
        IsLoading = true;
        
        try
        {
            var response = await _apiClient.GetCurrentMissionAsync(_gameState.Token);
            // A null response leaves the previous mission in place. Any exception is discarded and
            // only IsLoading is reset.
            if (response != null)
            {
                CurrentMission = response;
                
                // Update CurrentPlayer state
                if (CurrentPlayer != null)
                {
                    // The server's mission state is copied onto the player profile so readiness,
                    // sequence and task progress are visible through CurrentPlayer.
                    CurrentPlayer.IsCurrentMissionRewardReady = CurrentMission.IsReady;
                    CurrentPlayer.CurrentMissionSequence = CurrentMission.SequenceNumber;
                    CurrentPlayer.CurrentMissionProgress = CurrentMission.Tasks;
                    OnPropertyChanged(nameof(CurrentPlayer));
                }
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task ClaimRewardAsync()
    {
        if (IsLoading) return;
        IsLoading = true;

        try
        {
            var result = await _apiClient.ClaimMissionRewardAsync(_gameState.Token);
            if (result != null)
            {
                // A positive value from the server wins; otherwise the mission's advertised reward
                // is used. With RewardCoins 0 in the result and 50 on the mission, 50 coins are
                // added.
                int claimedCoins = result.RewardCoins > 0 ? result.RewardCoins : CurrentMission.RewardCoins;
                int claimedGems = result.RewardGems > 0 ? result.RewardGems : CurrentMission.RewardGems;
                string chestType = !string.IsNullOrEmpty(result.RewardChestType) ? result.RewardChestType : CurrentMission.RewardChestType;

                // Update player balances instantly
                if (CurrentPlayer != null)
                {
                    CurrentPlayer.Coins += claimedCoins;
                    CurrentPlayer.Gems += claimedGems;
                    // The balances are raised locally right away, and the mission advances to the
                    // sequence the server returned.
                    CurrentPlayer.CurrentMissionSequence = result.NextMissionSequence;
                    CurrentPlayer.IsCurrentMissionRewardReady = false;
                    OnPropertyChanged(nameof(CurrentPlayer));
                }

                if (ShowRewardModalRequested is not null)
                {
                    string imageUrl = "";
                    string chestName = "پاداش ماموریت";

                    // A registered chest supplies its name and closed image. An unregistered type
                    // gets a generated name and a "<type>.png" image. With no chest type, the
                    // default name and an empty image are used.
                    if (!string.IsNullOrEmpty(chestType) && GameDataRegistry.Chests.TryGetValue(chestType, out var chest))
                    {
                        chestName = chest.Name;
                        imageUrl = LocalImageConverter.ConvertStatic(chest.ClosedImageUrl, null);
                    }
                    else if (!string.IsNullOrEmpty(chestType))
                    {
                        chestName = "صندوق " + chestType;
                        imageUrl = LocalImageConverter.ConvertStatic(chestType + ".png", null);
                    }

                    await ShowRewardModalRequested.Invoke(
                        chestName,
                        imageUrl,
                        claimedCoins,
                        claimedGems,
                        null
                    );
                }

                IsLoading = false; // Reset before reloading data so LoadMissionAsync isn't blocked
                
                // Reload everything after claiming
                await LoadMissionAsync();
            }
            else
            {
                // A null result means no reward was granted, and the player sees an error toast.
                await ToastService.ShowErrorAsync("امکان دریافت پاداش وجود ندارد.");
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"[MissionViewModel] Error claiming mission reward: {ex}");
            await ToastService.ShowErrorAsync($"خطا در ارتباط با سرور");
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task VerifyTaskAsync(MissionTaskProgress task)
    {
        if (task == null || IsLoading) return;
        
        IsLoading = true;
        try
        {
            // Only the task's ActionType is sent. A false result means the server did not count
            // the step, and the player is told so.
            var success = await _apiClient.VerifyMissionTaskAsync(_gameState.Token, task.ActionType);
            if (success)
            {
                // Reload mission to reflect updated progress
                IsLoading = false; // Reset so LoadMissionAsync isn't blocked
                await LoadMissionAsync();
            }
            else
            {
                await ToastService.ShowErrorAsync("شما هنوز این مرحله را تکمیل نکرده‌اید.");
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"[MissionViewModel] Error verifying mission task: {ex}");
            await ToastService.ShowErrorAsync($"خطا در ارتباط با سرور");
        }
        finally
        {
            IsLoading = false;
        }
    }
}
