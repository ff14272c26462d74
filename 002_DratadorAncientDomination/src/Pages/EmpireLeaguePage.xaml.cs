using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages;

public partial class EmpireLeaguePage : ContentPage
{
	private readonly EmpireLeagueViewModel _vm;
	/// <summary>
	/// Defaults to the shared localization instance.
	/// </summary>
	public EmpireLeaguePage(GameApiClient service) : this(service, LocalizationManager.Instance) { }

	public EmpireLeaguePage(GameApiClient service, LocalizationManager localization)
	{
		_vm = new EmpireLeagueViewModel(service, localization);
		BindingContext = _vm;
		InitializeComponent();
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();
		// Reloads on every appearance without awaiting, so any load exception goes unobserved
		// here.
		_ = _vm.LoadDataAsync();
	}
}
