using Dratador.AncientDomination.Pages;

namespace Dratador.AncientDomination;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();

        // These pages are not in the shell XAML. Navigation strings must match these route names
        // exactly.
        Routing.RegisterRoute("BarracksPage", typeof(BarracksPage));
        Routing.RegisterRoute("MainHubPage", typeof(Dratador.AncientDomination.Pages.MainHubPage));
    }
}
