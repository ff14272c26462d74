/*
 * Loads one player's public profile and lets the user open that player's clan page.
 * LoadPlayerProfileAsync fetches by id, passes the name through BotHelper.GetBotName with the id,
 * and then publishes Player and HasClan. ViewClanAsync resolves IClanApiService from the MAUI
 * service container of the main page's handler. It then loads the clan before pushing
 * ClanProfilePage.
 */
using System;
using System.Threading.Tasks;
using Dratador.AncientDomination.Common;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.ViewModels;

public partial class PlayerProfileViewModel : ObservableObject
{
    private readonly GameApiClient _gameApiClient;

    [ObservableProperty]
    private PlayerProfile _player;

    [ObservableProperty]
    private bool _isLoading;

    /// <summary>
    /// This is derived from Player, so it is raised by hand after Player is set.
    /// </summary>
    public bool HasClan => !string.IsNullOrEmpty(Player?.ClanId);

    public PlayerProfileViewModel(GameApiClient gameApiClient)
    {
        _gameApiClient = gameApiClient;
    }

    public async Task LoadPlayerProfileAsync(string playerId)
    {
        // There is no catch here. API failures reach the caller, such as
        // LeaderboardViewModel.ViewPlayerAsync, after IsLoading is reset.
        IsLoading = true;
        try
        {
            var profile = await _gameApiClient.GetPlayerProfileAsync(playerId);
            // A null profile leaves Player unchanged. Callers check Player to decide whether to
            // navigate.
            if (profile != null)
            {
                profile.Name = BotHelper.GetBotName(profile.Name, profile.Id);
                Player = profile;
                OnPropertyChanged(nameof(HasClan));
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task ViewClanAsync()
    {
        // The command does nothing if there is no player, no clan id, or the clan service cannot
        // be resolved from the current main page's handler.
        if (Player != null && !string.IsNullOrEmpty(Player.ClanId) && Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService(typeof(Dratador.AncientDomination.Services.IClanApiService)) is Dratador.AncientDomination.Services.IClanApiService clanApiService)
        {
            var clanViewModel = new ClanProfileViewModel(clanApiService);
            await clanViewModel.LoadClanAsync(Player.ClanId);
            
            // A NavigationPage root is pushed onto directly. Otherwise the main page's own
            // Navigation is used.
            if (Application.Current?.MainPage is NavigationPage navigationPage)
            {
                await navigationPage.PushAsync(new ClanProfilePage(clanViewModel));
            }
            else
            {
                await Application.Current?.MainPage?.Navigation.PushAsync(new ClanProfilePage(clanViewModel));
            }
        }
    }
}
