using CommunityToolkit.Mvvm.ComponentModel;

namespace Dratador.AncientDomination.ViewModels;

public partial class EmpireLeagueViewModel : ObservableObject
{
    private readonly GameApiClient _apiClient;
    private readonly LocalizationManager _localization;

    public EmpireLeagueViewModel(GameApiClient apiClient, LocalizationManager localization)
    {
        _apiClient = apiClient;
        _localization = localization;
    }
}
