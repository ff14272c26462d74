using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages;

public partial class PlayerProfilePage : ContentPage
{
    /// <summary>
    /// Callers load the profile into the view model before opening the page.
    /// </summary>
    public PlayerProfilePage(PlayerProfileViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
