namespace Dratador.AncientDomination.Pages;

public partial class MainMenuPage
{
    // The chest pulse loop StartPulseAnimation runs (MainMenuPage.2.xaml.cs). The loop itself is
    // LoopAnimations (MainMenuPage.3.xaml.cs).
    private sealed class ChestAnimator
    {
        public MainMenuPage Owner;
        public CancellationToken token;

        public Task RunChestAnimations() => Owner.LoopAnimations(token);
    }
}
