/*
 * A reusable MAUI card view that runs a looping "breathing" animation on its MainImage element and
 * exposes a set of bindable properties for callers to set or bind. OnHandlerChanged starts the
 * animation once the view gets a platform handler and aborts it by name when the handler is
 * removed. The properties are plain BindableProperty wrappers with defaults and no change
 * callbacks, validation or coercion, so whatever is bound is stored as given.
 */
using System.Windows.Input;
using Microsoft.Maui.Graphics;

namespace Dratador.AncientDomination.Views;

public partial class TroopCardView : ContentView
{
    public TroopCardView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The handler becomes non-null when the view is attached to a platform and null when it is
    /// detached. Aborting on detach stops the endlessly repeating animation from continuing to
    /// drive a view that is no longer shown.
    /// </summary>
    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
        if (Handler is not null) StartBreathingAnimation();
        else this.AbortAnimation("BreathingAnim");
    }

    private void StartBreathingAnimation()
    {
        // Aborting first means a repeated handler change restarts a single cycle from scale 1 and
        // offset 0 rather than leaving an earlier run active under the same name.
        this.AbortAnimation("BreathingAnim");
        var parent = new Animation();
        // The first half of the parent, from 0 to 0.5, grows the image to 1.02 and lifts it by 2
        // units. The second half reverses both. At parent progress 0.25, each first-half child is
        // at 0.5, and SinInOut maps 0.5 to 0.5, giving scale 1.01 and TranslationY -1.
        var s1 = new Animation(v => MainImage.Scale = v, 1, 1.02, Easing.SinInOut);
        var y1 = new Animation(v => MainImage.TranslationY = v, 0, -2, Easing.SinInOut);
        var s2 = new Animation(v => MainImage.Scale = v, 1.02, 1, Easing.SinInOut);
        var y2 = new Animation(v => MainImage.TranslationY = v, -2, 0, Easing.SinInOut);
        parent.Add(0, .5, s1); parent.Add(0, .5, y1);
        parent.Add(.5, 1, s2); parent.Add(.5, 1, y2);
        // Each half lasts 1750 of the 3500 ms, with a frame every 16 ms. A null easing leaves the
        // parent timeline linear, so only the children's SinInOut shapes the motion. Because
        // repeat always returns true, the loop runs until AbortAnimation is called with the same
        // name.
        parent.Commit(this, "BreathingAnim", rate: 16, length: 3500, easing: null, repeat: () => true);
    }

    public static readonly BindableProperty TroopImageProperty =
        BindableProperty.Create(nameof(TroopImage), typeof(ImageSource), typeof(TroopCardView));
    public static readonly BindableProperty TroopNameProperty =
        BindableProperty.Create(nameof(TroopName), typeof(string), typeof(TroopCardView), string.Empty);
    /// <summary>
    /// The int default of 0 must match the declared type, or BindableProperty.Create rejects it.
    /// Nothing clamps the value, so negative numbers or numbers above 100 are stored unchanged.
    /// </summary>
    public static readonly BindableProperty PercentageProperty =
        BindableProperty.Create(nameof(Percentage), typeof(int), typeof(TroopCardView), 0);
    public static readonly BindableProperty TroopCountDisplayProperty =
        BindableProperty.Create(nameof(TroopCountDisplay), typeof(string), typeof(TroopCardView), string.Empty);
    public static readonly BindableProperty ShowPercentageControlsProperty =
        BindableProperty.Create(nameof(ShowPercentageControls), typeof(bool), typeof(TroopCardView), false);
    public static readonly BindableProperty IsReplaceModeProperty =
        BindableProperty.Create(nameof(IsReplaceMode), typeof(bool), typeof(TroopCardView), false);
    public static readonly BindableProperty ShowEquipButtonProperty =
        BindableProperty.Create(nameof(ShowEquipButton), typeof(bool), typeof(TroopCardView), false);
    /// <summary>
    /// This literal is what the button text reads until a caller sets or binds another value.
    /// </summary>
    public static readonly BindableProperty EquipButtonTextProperty =
        BindableProperty.Create(nameof(EquipButtonText), typeof(string), typeof(TroopCardView), "تجهیز");
    public static readonly BindableProperty IsLockedProperty =
        BindableProperty.Create(nameof(IsLocked), typeof(bool), typeof(TroopCardView), false);
    public static readonly BindableProperty IsEmptySlotProperty =
        BindableProperty.Create(nameof(IsEmptySlot), typeof(bool), typeof(TroopCardView), false);
    public static readonly BindableProperty ShowTroopCountProperty =
        BindableProperty.Create(nameof(ShowTroopCount), typeof(bool), typeof(TroopCardView), false);
    /// <summary>
    /// A transparent default means no border color shows unless one is supplied.
    /// </summary>
    public static readonly BindableProperty BorderColorProperty =
        BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(TroopCardView), Colors.Transparent);
    /// <summary>
    /// The command properties have no default, so they read as null until bound, even though their
    /// wrappers are typed as non-nullable ICommand.
    /// </summary>
    public static readonly BindableProperty IncreaseCommandProperty =
        BindableProperty.Create(nameof(IncreaseCommand), typeof(ICommand), typeof(TroopCardView));
    public static readonly BindableProperty DecreaseCommandProperty =
        BindableProperty.Create(nameof(DecreaseCommand), typeof(ICommand), typeof(TroopCardView));
    public static readonly BindableProperty ActionCommandProperty =
        BindableProperty.Create(nameof(ActionCommand), typeof(ICommand), typeof(TroopCardView));
    public static readonly BindableProperty CardTappedCommandProperty =
        BindableProperty.Create(nameof(CardTappedCommand), typeof(ICommand), typeof(TroopCardView));
    public static readonly BindableProperty CardTappedCommandParameterProperty =
        BindableProperty.Create(nameof(CardTappedCommandParameter), typeof(object), typeof(TroopCardView));

    /// <summary>
    /// Each wrapper reads and writes the BindableProperty store, so values set in code, by bindings
    /// or by styles all go through the same slot and raise the usual property-change notifications.
    /// </summary>
    public ImageSource? TroopImage { get => (ImageSource?)GetValue(TroopImageProperty); set => SetValue(TroopImageProperty, value); }
    public string TroopName { get => (string)GetValue(TroopNameProperty); set => SetValue(TroopNameProperty, value); }
    public int Percentage { get => (int)GetValue(PercentageProperty); set => SetValue(PercentageProperty, value); }
    public string TroopCountDisplay { get => (string)GetValue(TroopCountDisplayProperty); set => SetValue(TroopCountDisplayProperty, value); }
    public bool ShowPercentageControls { get => (bool)GetValue(ShowPercentageControlsProperty); set => SetValue(ShowPercentageControlsProperty, value); }
    public bool IsReplaceMode { get => (bool)GetValue(IsReplaceModeProperty); set => SetValue(IsReplaceModeProperty, value); }
    public bool ShowEquipButton { get => (bool)GetValue(ShowEquipButtonProperty); set => SetValue(ShowEquipButtonProperty, value); }
    public string EquipButtonText { get => (string)GetValue(EquipButtonTextProperty); set => SetValue(EquipButtonTextProperty, value); }
    public bool IsLocked { get => (bool)GetValue(IsLockedProperty); set => SetValue(IsLockedProperty, value); }
    public bool IsEmptySlot { get => (bool)GetValue(IsEmptySlotProperty); set => SetValue(IsEmptySlotProperty, value); }
    public bool ShowTroopCount { get => (bool)GetValue(ShowTroopCountProperty); set => SetValue(ShowTroopCountProperty, value); }
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
    public ICommand IncreaseCommand { get => (ICommand)GetValue(IncreaseCommandProperty); set => SetValue(IncreaseCommandProperty, value); }
    public ICommand DecreaseCommand { get => (ICommand)GetValue(DecreaseCommandProperty); set => SetValue(DecreaseCommandProperty, value); }
    public ICommand ActionCommand { get => (ICommand)GetValue(ActionCommandProperty); set => SetValue(ActionCommandProperty, value); }
    public ICommand CardTappedCommand { get => (ICommand)GetValue(CardTappedCommandProperty); set => SetValue(CardTappedCommandProperty, value); }
    /// <summary>
    /// The parameter is an untyped object and defaults to null.
    /// </summary>
    public object? CardTappedCommandParameter { get => GetValue(CardTappedCommandParameterProperty); set => SetValue(CardTappedCommandParameterProperty, value); }
}
