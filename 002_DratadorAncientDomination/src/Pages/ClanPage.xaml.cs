using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages;

public partial class ClanPage : ContentPage
{
    public ClanPage(ClanViewModel vm)
    {
        InitializeComponent();
        // Card tap commands locate ClanViewModel through this page's binding context.
        BindingContext = vm;
    }
}
