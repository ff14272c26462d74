/*
 * Shows a ranked list of top players fetched from the game API and opens a player's profile on
 * request. LoadAsync fills TopPlayers, numbering each entry and flagging the signed-in player from
 * GameState, while IsLoading stops overlapping loads. Reload bypasses the "already filled" check.
 * ViewPlayerAsync loads the profile before pushing its page.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.State;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.ViewModels;

public partial class LeaderboardViewModel : ObservableObject
{
    private readonly GameApiClient _gameApiClient;
    private readonly GameState _gameState;

    /// <summary>
    /// NotifyPropertyChangedFor raises IsNotLoading whenever IsLoading changes, so bindings to the
    /// inverse stay in step.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNotLoading))]
    private bool _isLoading;

    [ObservableProperty]
    private bool _isEmpty;

    [ObservableProperty]
    private string _lastUpdated = "-";

    public ObservableCollection<LeaderboardEntry> TopPlayers { get; } = [];

    public LeaderboardViewModel(GameApiClient gameApiClient, GameState gameState)
    {
        _gameApiClient = gameApiClient;
        _gameState = gameState;
    }

    public bool IsNotLoading => !IsLoading;

    [RelayCommand]
    private async Task GoBack()
    {
        await NavigationHelper.GoBackAsync();
    }

    [RelayCommand]
    private async Task Reload()
    {
        await LoadAsync(forceReload: true);
    }

    [RelayCommand]
    public async Task ViewPlayerAsync(string playerId)
    {
        // The profile page is pushed only if the profile loaded. Exceptions from the profile load
        // are not caught here.
        if (string.IsNullOrEmpty(playerId)) return;

        var vm = new PlayerProfileViewModel(_gameApiClient);
        await vm.LoadPlayerProfileAsync(playerId);

        if (vm.Player != null)
        {
            if (Application.Current?.MainPage is NavigationPage navigationPage)
            {
                await navigationPage.PushAsync(new PlayerProfilePage(vm));
            }
            else
            {
                await Application.Current?.MainPage?.Navigation.PushAsync(new PlayerProfilePage(vm));
            }
        }
    }

    public async Task LoadAsync(bool forceReload = false)
    {
        if (IsLoading) return;
        // Without forceReload, a list that already has entries is kept and no request is made.
        // Reload passes true to refetch.
        if (!forceReload && TopPlayers.Count > 0) return;

        IsLoading = true;
        // The empty state is cleared while loading so it does not show during a refetch.
        IsEmpty = false;

        try
        {
            var topPlayers = await _gameApiClient.GetTopPlayersAsync();

            // The list is cleared only after the fetch returns, so a failed request leaves earlier
            // entries in place.
            TopPlayers.Clear();
            int rank = 1;
            var currentPlayerId = _gameState?.CurrentPlayer?.Id ?? string.Empty;

            // At most 99 entries are kept and ranked 1 to 99 in the order the API returned them.
            // For example, the third item gets Rank 3.
            foreach (var player in topPlayers.Take(99))
            {
                player.Rank = rank++;
                if (player.Id == currentPlayerId)
                {
                    player.IsMe = true;
                }
                TopPlayers.Add(player);
            }

            IsEmpty = TopPlayers.Count == 0;
            // Local time in 24-hour form, followed by year/month/day.
            LastUpdated = DateTime.Now.ToString("HH:mm - yyyy/MM/dd");
        }
        catch (Exception ex)
        {
            // On failure the empty state is shown and an error toast includes the exception
            // message.
            IsEmpty = true;
            await ToastService.ShowErrorAsync($"خطا\r\nبارگذاری با مشکل مواجه شد:\n{ex.Message}");
        }
        finally
        {
            IsLoading = false;
        }
    }
}
