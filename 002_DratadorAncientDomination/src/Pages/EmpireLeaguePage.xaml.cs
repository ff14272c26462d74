/*
 * Builds one view model from the API client and game state, binds the page to it, and reloads its
 * data whenever the page appears.
 */
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages;

public partial class EmpireLeaguePage : ContentPage
{
	private readonly EmpireLeagueViewModel _vm;

	public EmpireLeaguePage(GameApiClient service, GameState gameState)
	{
		_vm = new EmpireLeagueViewModel(service, gameState);
		BindingContext = _vm;
		InitializeComponent();
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();
		// The load task is discarded, so appearing does not wait for the data.
		_ = _vm.LoadDataAsync();
	}
}
