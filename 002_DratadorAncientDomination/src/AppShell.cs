/*
 * Registers the app's named navigation routes when the shell is built, so Shell navigation by
 * these names can push each page type.
 */
using Dratador.AncientDomination.Pages;

namespace Dratador.AncientDomination;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();

        // The first two routes are literal strings matching the class names, unlike the nameof
        // entries below, so renaming either page class won't rename its route.
        Routing.RegisterRoute("BarracksPage", typeof(BarracksPage));
        Routing.RegisterRoute("MainHubPage", typeof(Dratador.AncientDomination.Pages.MainHubPage));
        Routing.RegisterRoute(nameof(MainMenuPage), typeof(MainMenuPage));
        Routing.RegisterRoute(nameof(HeroSelectionPage), typeof(HeroSelectionPage));
        Routing.RegisterRoute(nameof(GameShopPage), typeof(GameShopPage));
        Routing.RegisterRoute(nameof(LeaderboardPage), typeof(LeaderboardPage));
        Routing.RegisterRoute(nameof(PlayerHistoryPage), typeof(PlayerHistoryPage));
        Routing.RegisterRoute(nameof(UserGuidePage), typeof(UserGuidePage));
        Routing.RegisterRoute(nameof(PlayerRoadmap), typeof(PlayerRoadmap));
        Routing.RegisterRoute(nameof(ReferralPage), typeof(ReferralPage));
        Routing.RegisterRoute(nameof(ClanPage), typeof(ClanPage));
        Routing.RegisterRoute(nameof(EmpireLeaguePage), typeof(EmpireLeaguePage));
    }
}
