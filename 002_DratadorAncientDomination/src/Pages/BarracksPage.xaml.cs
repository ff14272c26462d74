/*
 * Binds the page to its injected view model and, while visible, loops a slow breathing pulse on
 * two hero images. OnAppearing starts the loop and OnDisappearing aborts it through the shared
 * name "BreathingAnim".
 */
using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages;

public partial class BarracksPage : ContentPage
{
    public BarracksPage(BarracksViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        StartBreathingAnimation();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Without this, the endlessly repeating animation would keep running after the page
        // leaves.
        this.AbortAnimation("BreathingAnim");
    }

    private void StartBreathingAnimation()
    {
        // Cancels any running loop so that appearing twice cannot stack two animations.
        this.AbortAnimation("BreathingAnim");

        var parentAnimation = new Animation();

        var scaleUp = new Animation(v => MiddleHeroImage.Scale = v, 1.0, 1.02, Easing.SinInOut);
        var transUp = new Animation(v => MiddleHeroImage.TranslationY = v, 0.0, -2.0, Easing.SinInOut);

        var scaleDown = new Animation(v => MiddleHeroImage.Scale = v, 1.02, 1.0, Easing.SinInOut);
        var transDown = new Animation(v => MiddleHeroImage.TranslationY = v, -2.0, 0.0, Easing.SinInOut);

        var scaleUp2 = new Animation(v => ModalHeroImage.Scale = v, 1.0, 1.02, Easing.SinInOut);
        var transUp2 = new Animation(v => ModalHeroImage.TranslationY = v, 0.0, -2.0, Easing.SinInOut);

        var scaleDown2 = new Animation(v => ModalHeroImage.Scale = v, 1.02, 1.0, Easing.SinInOut);
        var transDown2 = new Animation(v => ModalHeroImage.TranslationY = v, -2.0, 0.0, Easing.SinInOut);

        // Each image rises 2 units and scales to 1.02 over the first half, then returns, so a
        // cycle ends at rest.
        parentAnimation.Add(0, 0.5, scaleUp);
        parentAnimation.Add(0, 0.5, transUp);
        parentAnimation.Add(0.5, 1.0, scaleDown);
        parentAnimation.Add(0.5, 1.0, transDown);

        parentAnimation.Add(0, 0.5, scaleUp2);
        parentAnimation.Add(0, 0.5, transUp2);
        parentAnimation.Add(0.5, 1.0, scaleDown2);
        parentAnimation.Add(0.5, 1.0, transDown2);

        // Uses 16 ms frames and 3500 ms per cycle; the repeat callback returns true, so the cycle
        // restarts until it is aborted.
        parentAnimation.Commit(this, "BreathingAnim", 16, 3500, null, null, () => true);
    }
}
