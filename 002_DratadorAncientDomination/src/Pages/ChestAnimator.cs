namespace Dratador.AncientDomination.Pages;

public partial class MainMenuPage
{
    // The chest pulse loop StartPulseAnimation runs (MainMenuPage.AdvisorAndButtons.xaml.cs). The loop itself is
    // LoopAnimations (MainMenuPage.Chests.xaml.cs).
    private sealed class ChestAnimator
    {
        public MainMenuPage Owner;
        public CancellationToken token;

        public Task RunChestAnimations() => Owner.LoopAnimations(token);
    }
}
