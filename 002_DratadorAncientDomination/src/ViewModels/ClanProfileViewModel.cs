/*
 * Loads one clan's details through the injected API service and exposes them, with a busy flag, as
 * bindable properties.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Dratador.AncientDomination.ViewModels;

public partial class ClanProfileViewModel : ObservableObject
{
    private readonly IClanApiService _clanApiService;

    /// <summary>
    /// The toolkit generates a public Clan property that raises change notifications.
    /// </summary>
    [ObservableProperty]
    private ClanDetailDto clan;

    [ObservableProperty]
    private bool isLoading;

    public ClanProfileViewModel(IClanApiService clanApiService)
    {
        _clanApiService = clanApiService;
    }

    public async Task LoadClanAsync(string clanId)
    {
        IsLoading = true;
        try
        {
            Clan = await _clanApiService.GetClanAsync(clanId);
        }
        finally
        {
            // Runs even if the API call throws, so the busy flag always clears while the exception
            // still reaches the caller.
            IsLoading = false;
        }
    }
}
