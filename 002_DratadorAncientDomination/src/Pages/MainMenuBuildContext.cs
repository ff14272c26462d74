using Microsoft.Maui.Controls.Internals;

namespace Dratador.AncientDomination.Pages;

public partial class MainMenuPage
{
    // What MainPage.xaml.cs's InitializeComponent hands to the chest-slot template.
    private sealed class MainMenuBuildContext
    {
        public MainMenuPage Owner;
        public MainMenuPage __root;
        public INameScope iNameScope;
        public Grid grid5, grid6, grid7, grid11;
        public HorizontalStackLayout horizontalStackLayout2;
        public DataTemplate dataTemplate;
    }
}
