/*
 * Builds one tappable card per faction from GameDataRegistry, lets the player pick one, and passes
 * the choice to the hero selection page. Cards are built once in the constructor, and their parts
 * are kept in _ui, so later restyling reuses the same views instead of rebuilding them. On each
 * appearance the cards are reset and animated in with staggered delays. After 800 ms Persia is
 * selected automatically, unless a faction is already chosen or the appearance was cancelled. The
 * confirm button stays disabled until a faction is selected.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Controls.Shapes;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;

namespace Dratador.AncientDomination.Pages;

public partial class FactionSelectionPage : ContentPage
{
    private FactionType? _selectedFaction;
    private CancellationTokenSource? _entranceCts;
    /// <summary>
    /// Holds each faction's outer card, its hidden highlight border and the dark tint over its
    /// flag, filled by CreateFactionCard.
    /// </summary>
    private readonly Dictionary<FactionType, (Border Card, Border SelBorder, Border Overlay)> _ui = new();
    /// <summary>
    /// Unselected stroke colour: the glow hex without its '#' plus a "#44" alpha prefix, e.g.
    /// "#C08040" becomes "#44C08040".
    /// </summary>
    private readonly Dictionary<FactionType, string> _defaultStrokes = new();

    public FactionSelectionPage()
    {
        InitializeComponent();
        PopulateFactions();
    }

    private void PopulateFactions()
    {
        factionsGrid.Children.Clear();
        int col = 0;

        // Cards take columns 0, 1, 2… in the registry's enumeration order.
        foreach (var faction in GameDataRegistry.Factions.Values)
        {
            var stackCard = CreateFactionCard(faction);
            factionsGrid.Children.Add(stackCard);
            Grid.SetColumn(stackCard, col++);

            // SelectFaction derives the selected glow colour from this entry, so it must exist for
            // every card in _ui.
            _defaultStrokes[faction.Id] = "#44" + faction.GlowColorHex.TrimStart('#');
        }
    }

    private Border CreateFactionCard(FactionInfo faction)
    {
        var outerBorder = new Border
        {
            StrokeShape = new RoundRectangle { CornerRadius = 16 }, StrokeThickness = 1, Stroke = Color.FromArgb("#44" + faction.GlowColorHex.TrimStart('#')), Padding = 0, BackgroundColor = Colors.Transparent
        };

        var grid = new Grid();

        var flagImage = new Image { Source = faction.ImageSource, Aspect = Aspect.AspectFill };
        grid.Children.Add(flagImage);

        // The tint dims the flag of every unselected card, and SelectFaction fades it out on the
        // chosen one.
        var tintOverlay = new Border { StrokeThickness = 0, BackgroundColor = Color.FromArgb("#CC0B1118"), Opacity = 1 };
        grid.Children.Add(tintOverlay);

        var infoPanel = new Border
        {
            VerticalOptions = LayoutOptions.End, Margin = new Thickness(8, 0, 8, 10), Padding = new Thickness(8, 8), StrokeShape = new RoundRectangle { CornerRadius = 12 }, Stroke = Color.FromArgb("#33F5E6C8"), StrokeThickness = 1, BackgroundColor = Color.FromArgb("#990B1118")
        };

        var infoStack = new VerticalStackLayout { Spacing = 4 };
        infoStack.Children.Add(new Label
        {
            Text = faction.FarsiName + " " + faction.Icon, FontSize = 18, FontAttributes = FontAttributes.Bold, TextColor = Color.FromArgb("#F5E6C8"), HorizontalOptions = LayoutOptions.Center
        });

        infoStack.Children.Add(new Label
        {
            Text = faction.BriefDescription, FontSize = 10, TextColor = Color.FromArgb("#DDEED8A0"), HorizontalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation
        });

        var abilityChip = new Border
        {
            StrokeShape = new RoundRectangle { CornerRadius = 6 }, BackgroundColor = Color.FromArgb("#44" + faction.GlowColorHex.TrimStart('#')), Stroke = Color.FromArgb("#55" + faction.GlowColorHex.TrimStart('#')), StrokeThickness = 1, Padding = new Thickness(6, 2), HorizontalOptions = LayoutOptions.Center, Margin = new Thickness(0, 4, 0, 0), Content = new Label { Text = faction.AbilityBrief, FontSize = 9, FontAttributes = FontAttributes.Bold, TextColor = Color.FromArgb("#F0C060") }
        };
        infoStack.Children.Add(abilityChip);

        infoPanel.Content = infoStack;
        grid.Children.Add(infoPanel);

        // This border is added last so it draws above the flag and info panel. InputTransparent
        // lets taps through to the card's recognizer.
        var selectionBorder = new Border
        {
            StrokeShape = new RoundRectangle { CornerRadius = 16 }, StrokeThickness = 3, Stroke = Color.FromArgb(faction.GlowColorHex), BackgroundColor = Colors.Transparent, IsVisible = false, InputTransparent = true
        };
        grid.Children.Add(selectionBorder);

        outerBorder.Content = grid;
        _ui[faction.Id] = (outerBorder, selectionBorder, tintOverlay);

        var tap = new TapGestureRecognizer();
        // The lambda captures this iteration's faction, so each card selects its own faction.
        tap.Tapped += (s, e) => SelectFaction(faction.Id);
        outerBorder.GestureRecognizers.Add(tap);

        return outerBorder;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        ResetAllCards();
        AnimateEntrance();

        // Cancels the auto-select timer from an earlier appearance, so only the latest one can
        // fire.
        _entranceCts?.Cancel();
        _entranceCts = new CancellationTokenSource();
        var token = _entranceCts.Token;

        _ = Task.Run(async () => {
            // If the token is cancelled during the wait, the delay ends by cancellation and the
            // selection code below never runs.
            await Task.Delay(800, token);

            if (!token.IsCancellationRequested)
            {
                await MainThread.InvokeOnMainThreadAsync(() => {
                    // The checks are repeated on the main thread because the page can disappear,
                    // or the player can tap a card, before this callback runs.
                    if (!token.IsCancellationRequested && IsVisible && !_selectedFaction.HasValue)
                    {
                        SelectFaction(FactionType.Persia);
                    }
                });
            }
        }, token);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _entranceCts?.Cancel();
    }

    private async void SelectFaction(FactionType type)
    {
        // Tapping the already selected card does nothing.
        if (_selectedFaction == type)
        {
            return;
        }

        // Every card, the target included, first returns to the unselected look. These animations
        // are not awaited, so they run concurrently.
        foreach (var kvp in _ui)
        {
            var (card, selBorder, overlay) = kvp.Value;

            _ = overlay.FadeTo(1, 200, Easing.CubicOut);
            selBorder.IsVisible = false;
            card.Stroke = Color.FromArgb(_defaultStrokes[kvp.Key]);
            _ = card.ScaleTo(1.0, 150, Easing.CubicOut);
        }

        _selectedFaction = type;
        var (targetCard, targetSelBorder, targetOverlay) = _ui[type];

        _ = targetOverlay.FadeTo(0, 250, Easing.CubicOut);
        targetSelBorder.IsVisible = true;

        // Swaps the "#44" alpha for "#FF" to get the opaque glow colour, e.g. "#44C08040" becomes
        // "#FFC08040".
        var glowColorHex = _defaultStrokes[type].Replace("#44", "#FF");
        targetCard.Stroke = Color.FromArgb(glowColorHex);

        // The card overshoots to 1.05 and settles at 1.02, and confirm is enabled only after both
        // steps finish.
        await targetCard.ScaleTo(1.05, 120, Easing.SpringOut);
        await targetCard.ScaleTo(1.02, 100, Easing.CubicOut);

        SetConfirmEnabled(true, Color.FromArgb(glowColorHex));
    }

    /// <summary>
    /// Applies the unselected look instantly without animation, clears the selection and disables
    /// confirm.
    /// </summary>
    private void ResetAllCards()
    {
        foreach (var kvp in _ui)
        {
            var (card, selBorder, overlay) = kvp.Value;
            overlay.Opacity = 1;
            selBorder.IsVisible = false;
            card.Stroke = Color.FromArgb(_defaultStrokes[kvp.Key]);
            card.Scale = 1;
        }

        _selectedFaction = null;
        SetConfirmEnabled(false, Colors.Transparent);
    }

    /// <summary>
    /// glowColor is used only for the shadow when enabled and is ignored otherwise.
    /// </summary>
    private void SetConfirmEnabled(bool enabled, Color glowColor)
    {
        confirmButton.IsEnabled = enabled;
        confirmBorder.Opacity = enabled ? 1 : 0.35;
        confirmButton.TextColor = enabled ? Color.FromArgb("#CCFFAA") : Color.FromArgb("#88BBAA");

        if (enabled)
        {
            confirmBorder.Stroke = Color.FromArgb("#6ABB30");
            confirmBorder.BackgroundColor = Color.FromArgb("#1E4A12");
            confirmBorder.Shadow = new Shadow { Brush = new SolidColorBrush(glowColor), Offset = new Point(0, 4), Radius = 18, Opacity = 0.50f };
        }
        else
        {
            confirmBorder.Stroke = Color.FromArgb("#335A9A30");
            confirmBorder.BackgroundColor = Color.FromArgb("#1A3A1008");
            confirmBorder.Shadow = null;
        }
    }

    private async void OnConfirmClicked(object sender, EventArgs e)
    {
        // This guard blocks navigation without a selection, even if the button is somehow invoked
        // while disabled.
        if (!_selectedFaction.HasValue)
        {
            return;
        }

        // The selected faction goes along as the navigation argument.
        await NavigationHelper.GoToAsync("HeroSelectionPage", _selectedFaction.Value);
    }

    private async void OnBackTapped(object sender, EventArgs e)
    {
        await NavigationHelper.GoToAsync("MainMenuPage");
    }

    protected override bool OnBackButtonPressed()
    {
        // Returning true marks the hardware back press as handled, so the default back navigation
        // doesn't run and the main menu is shown instead.
        OnBackTapped(this, EventArgs.Empty);

        return true;
    }

    private void AnimateEntrance()
    {
        var cards = _ui.Values.Select(v => v.Card).ToList();

        foreach (var c in cards)
        {
            // Each card starts hidden, shrunk to 0.82 and shifted 40 down, and the animations
            // bring it back to opacity 1, scale 1 and no offset.
            c.Opacity = 0;
            c.Scale = 0.82;
            c.TranslationY = 40;
        }

        // Cards start 100 ms apart, so the first begins at 0 ms and the third at 200 ms.
        int delay = 0;
        foreach (var card in cards)
        {
            // The copy gives each closure its own delay rather than the loop variable's final
            // value.
            var cardDelay = delay;
            _ = Task.Run(async () => {
                await Task.Delay(cardDelay);

                // The animations are started on the main thread, and all three run together for
                // 450 ms.
                await MainThread.InvokeOnMainThreadAsync(() => Task.WhenAll(card.FadeTo(1, 450, Easing.CubicOut), card.ScaleTo(1.0, 450, Easing.SpringOut), card.TranslateTo(0, 0, 450, Easing.SpringOut)));
            });

            delay += 100;
        }
    }
}
