/*
 * Builds the clan creation page from its XAML, then makes the injected CreateClanViewModel the
 * source of its bindings.
 */
using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages;

public partial class CreateClanPage : ContentPage
{
    public CreateClanPage(CreateClanViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
