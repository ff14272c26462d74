using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;

namespace Dratador.AncientDomination.ViewModels;

/// <summary>
/// The empire league page: this week's league (api/league/current) with its top clans, entering
/// the player's clan, and the reward of the week before kept on the player's profile.
/// </summary>
public partial class EmpireLeagueViewModel : ObservableObject
{
    private readonly GameApiClient _apiClient;
    private readonly GameState _gameState;
    private LeagueStateDto? _league;

    public ObservableCollection<LeagueClanDisplayItem> Clans { get; } = new();

    public string TierImage { get; } = GameConfig.GetImagePath("icon_league.png");

    /// <summary>The league's stage this week.</summary>
    [ObservableProperty]
    private string? tierName;

    /// <summary>The league week.</summary>
    [ObservableProperty]
    private string? tierRange;

    /// <summary>The time left in the league week (its WeekId is the week's first day), on the status banner.</summary>
    [ObservableProperty]
    private string? countdownText;

    /// <summary>The medals the player has earned this week.</summary>
    [ObservableProperty]
    private string? tierReward;

    /// <summary>Shown once the player's clan is entered: the tickets used this week.</summary>
    [ObservableProperty]
    private bool hasRarenem;

    [ObservableProperty]
    private string? rarenemDisplay;

    [ObservableProperty]
    private bool hasPendingReward;

    [ObservableProperty]
    private string? pendingRewardRankText;

    [ObservableProperty]
    private string? pendingRewardCoinsText;

    public EmpireLeagueViewModel(GameApiClient apiClient, GameState gameState)
    {
        _apiClient = apiClient;
        _gameState = gameState;
    }

    public async Task LoadDataAsync()
    {
        // The pending reward lives on the profile, so the profile is read again with the league.
        var profile = await _apiClient.GetMyProfileAsync(_gameState.Token);
        if (profile != null) _gameState.CurrentPlayer = profile;
        var player = _gameState.CurrentPlayer;
        HasPendingReward = player?.PendingLeagueRewardCoins > 0;
        PendingRewardRankText = "#" + (player?.PendingLeagueRank ?? 0).ToPersianNumbers();
        PendingRewardCoinsText = (player?.PendingLeagueRewardCoins ?? 0).ToPersianNumbers();

        var league = await _apiClient.GetCurrentLeagueAsync(_gameState.Token);
        if (league == null) return;
        _league = league;
        TierName = league.Status switch
        {
            LeagueStatus.Enrollment => "ثبت‌نام لیگ",
            LeagueStatus.Active => "نبردهای لیگ",
            _ => "پایان لیگ"
        };
        TierRange = league.WeekId;
        if (DateTime.TryParse(league.WeekId, System.Globalization.CultureInfo.InvariantCulture, out var weekStart))
        {
            var left = weekStart.AddDays(7) - DateTime.UtcNow;
            CountdownText = $"{left.Days.ToPersianNumbers()} روز و {left.Hours.ToPersianNumbers()} ساعت تا پایان لیگ";
        }
        TierReward = league.MedalsEarned.ToPersianNumbers();
        HasRarenem = league.IsEnrolled;
        RarenemDisplay = $"{league.TicketsUsed.ToPersianNumbers()} بلیت";

        Clans.Clear();
        int rank = 1;
        foreach (var clan in league.TopClans.OrderByDescending(c => c.TotalMedals))
        {
            Clans.Add(new LeagueClanDisplayItem
            {
                Rank = rank++,
                ClanName = clan.ClanName,
                TotalMedals = clan.TotalMedals,
                BattlesCount = clan.PlayerRecords.Sum(r => r.TicketsUsed),
                IsMyClan = clan.ClanId == player?.ClanId,
                IsBot = clan.IsBot
            });
        }
    }

    /// <summary>
    /// A clan not yet in this week's league is entered first; league battles then come through
    /// the usual battle hub.
    /// </summary>
    [RelayCommand]
    private async Task PlayOnMainAsync()
    {
        var clanId = _gameState.CurrentPlayer?.ClanId;
        if (_league is { IsEnrolled: false } && !string.IsNullOrEmpty(clanId))
        {
            var result = await _apiClient.JoinLeagueAsync(_gameState.Token, clanId);
            if (result != "Success")
            {
                await ToastService.ShowErrorAsync(result ?? "خطا در برقراری ارتباط با سرور");
                return;
            }
        }
        await NavigationHelper.GoToAsync<Pages.MainHubPage>();
    }

    [RelayCommand]
    private void CloseRewardModal()
    {
        HasPendingReward = false;
    }

    [RelayCommand]
    private async Task ClaimRewardAsync()
    {
        try
        {
            var result = await _apiClient.ClaimLeagueRewardAsync(_gameState.Token);
            if (result != "Success")
            {
                await ToastService.ShowErrorAsync(result ?? "خطا در برقراری ارتباط با سرور");
                return;
            }
            // The coins are added locally right away, as the mission reward does.
            var player = _gameState.CurrentPlayer;
            if (player != null)
            {
                player.Coins += player.PendingLeagueRewardCoins;
                player.PendingLeagueRewardCoins = 0;
            }
            HasPendingReward = false;
            await ToastService.ShowSuccessAsync("پاداش لیگ دریافت شد.");
        }
        catch (Exception)
        {
            await ToastService.ShowErrorAsync("خطا در ارتباط با سرور");
        }
    }
}
