/*
 * Builds the MAUI views for faction picker cards and hero cards, and maps factions and heroes to
 * fixed Persian attack-effect texts. A faction card stacks four layers in one grid: the faction
 * image, a dark overlay, an info panel and a hidden selection frame. The overlay and the frame are
 * handed back through out parameters, and tapping the card reports the faction id to the caller's
 * callback. The card never shows its own selection frame. Hero cards reuse the hero-effect lookup,
 * keyed by the hero enum's name.
 */
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Helpers;

public static class FactionSelectionHelper
{
    /// <summary>
    /// The caller receives the selection frame and the overlay through out parameters, and
    /// onFactionSelected is the only reaction to a tap.
    /// </summary>
    public static Border CreateFactionCard(FactionInfo faction, out Border selBorder, out Border overlay, Action<FactionType> onFactionSelected)
    {
        var border = new Border
        {
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 16 },
            StrokeThickness = 1,
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb("#44" + faction.GlowColorHex.TrimStart('#')),
            Padding = new Microsoft.Maui.Thickness(0),
            BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent
        };

        // Grid children share one cell and later children draw on top, so the adding order sets
        // the layers: image, overlay, info panel, selection frame.
        var grid = new Microsoft.Maui.Controls.Grid();

        var img = new Microsoft.Maui.Controls.Image
        {
            Source = faction.ImageSource,
            Aspect = Microsoft.Maui.Aspect.AspectFill
        };
        grid.Children.Add(img);

        // Alpha CC (204 of 255, about 80%) leaves roughly a fifth of the image visible while the
        // overlay is fully opaque.
        overlay = new Border
        {
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#CC0B1118"),
            StrokeThickness = 0,
            Opacity = 1.0
        };
        grid.Children.Add(overlay);

        // VerticalOptions End pins the info panel to the bottom of the card. The margins keep it 8
        // units in from the sides and 10 from the bottom.
        var infoBorder = new Border
        {
            VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.End,
            Margin = new Microsoft.Maui.Thickness(8, 0, 8, 10),
            Padding = new Microsoft.Maui.Thickness(8, 8),
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 12 },
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb("#33F5E6C8"),
            StrokeThickness = 1,
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#990B1118")
        };

        var infoStack = new Microsoft.Maui.Controls.VerticalStackLayout { Spacing = 4 };

        var nameLbl = new Microsoft.Maui.Controls.Label
        {
            Text = faction.FarsiName + " " + faction.Icon,
            FontSize = 18,
            FontAttributes = Microsoft.Maui.Controls.FontAttributes.Bold,
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#F5E6C8"),
            HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Center
        };
        infoStack.Children.Add(nameLbl);

        var briefLbl = new Microsoft.Maui.Controls.Label
        {
            Text = faction.BriefDescription,
            FontSize = 10,
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#DDEED8A0"),
            HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
            HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center,
            LineBreakMode = Microsoft.Maui.LineBreakMode.WordWrap
        };
        infoStack.Children.Add(briefLbl);

        // The ability badge tints its fill at 44 alpha and its stroke at 55 alpha of the same glow
        // color, so the stroke is slightly stronger than the fill.
        var abilityBorder = new Border
        {
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#44" + faction.GlowColorHex.TrimStart('#')),
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb("#55" + faction.GlowColorHex.TrimStart('#')),
            StrokeThickness = 1,
            Padding = new Microsoft.Maui.Thickness(6, 2),
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 6 },
            HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
            Margin = new Microsoft.Maui.Thickness(0, 4, 0, 0)
        };
        var abilityLbl = new Microsoft.Maui.Controls.Label
        {
            Text = faction.AbilityBrief,
            FontSize = 9,
            FontAttributes = Microsoft.Maui.Controls.FontAttributes.Bold,
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#F0C060")
        };
        abilityBorder.Content = abilityLbl;
        infoStack.Children.Add(abilityBorder);

        infoBorder.Content = infoStack;
        grid.Children.Add(infoBorder);

        // The frame is created hidden and is drawn over every other layer. InputTransparent lets
        // taps pass through to the outer border, where the gesture recognizer is attached.
        selBorder = new Border
        {
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 16 },
            StrokeThickness = 3,
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb(faction.GlowColorHex),
            BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent,
            IsVisible = false,
            InputTransparent = true
        };
        grid.Children.Add(selBorder);

        border.Content = grid;

        var tap = new Microsoft.Maui.Controls.TapGestureRecognizer();
        // The lambda captures faction, so each card always reports its own Id no matter when it is
        // tapped.
        tap.Tapped += (s, e) => onFactionSelected(faction.Id);
        border.GestureRecognizers.Add(tap);

        return border;
    }

    /// <summary>
    /// Only the four listed factions have specific texts; any other FactionType value gets the
    /// generic strategic text.
    /// </summary>
    public static string GetFactionAttackEffect(FactionType type) => type switch
    {
        FactionType.Persia => "افزایش پایداری در نبرد طولانی (+10% شانس برد)",
        FactionType.Egypt => "تاثیر دعای کاهنان در دفاع و حمله (+15% معنویت)",
        FactionType.Rome => "نظم و آرایش نظامی در حمله (+20% قدرت هجومی)",
        FactionType.Greece => "سرعت در تاخت و تاز (+25% حمله وحشیانه)",
        _ => "تاثیر استراتژیک معمولی"
    };

    /// <summary>
    /// Matches on case-insensitive substrings in a fixed order, and the first hit wins. For
    /// example, "CyrusTheGreat" returns the Cyrus text before any later check runs, and an input
    /// with no match gets the default +10% text. Passing null would throw on the first Contains
    /// call.
    /// </summary>
    public static string GetHeroAttackEffect(string heroNameOrId)
    {
        if (heroNameOrId.Contains("Cyrus", StringComparison.OrdinalIgnoreCase)) return "در صورت حضور در نبرد: شانس موفقیت +20%";
        if (heroNameOrId.Contains("Artemisia", StringComparison.OrdinalIgnoreCase)) return "در صورت حضور در نبرد دریایی/مرزی: +15%";
        if (heroNameOrId.Contains("Nefertiti", StringComparison.OrdinalIgnoreCase)) return "روحیه بالا در حمله: +10% پیروزی";
        if (heroNameOrId.Contains("Ramses", StringComparison.OrdinalIgnoreCase)) return "قدرت تخریب دیوارها: +25% در یورش";
        
        if (heroNameOrId.Contains("Caesar", StringComparison.OrdinalIgnoreCase)) return "فرماندهی مستقیم: +25% قدرت هجومی";
        if (heroNameOrId.Contains("Spartacus", StringComparison.OrdinalIgnoreCase)) return "شورش و غافلگیری: +30% در حمله";

        if (heroNameOrId.Contains("Genghis", StringComparison.OrdinalIgnoreCase)) return "یورش بی\u200Cرحمانه: +35% شانس تصرف";
        if (heroNameOrId.Contains("Borte", StringComparison.OrdinalIgnoreCase)) return "تامین تدارکات سریع: +15% پایداری هجومی";

        return "فرماندهی عالی: +10% شانس پیروزی";
    }

    /// <summary>
    /// The effect label is looked up by heroId's enum name rather than by hero.Name, so the card
    /// text follows the enum value. factionGlowColorHex must follow the same RRGGBB form that the
    /// faction card uses.
    /// </summary>
    public static Border CreateHeroBorder(HeroInfo hero, HeroType heroId, string factionGlowColorHex)
    {
        var heroBorder = new Border
        {
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#1Affffff"),
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb("#33" + factionGlowColorHex.TrimStart('#')),
            StrokeThickness = 1,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 8 },
            Padding = new Microsoft.Maui.Thickness(10, 6)
        };

        var heroStack = new Microsoft.Maui.Controls.VerticalStackLayout { Spacing = 2 };
        var headerStack = new Microsoft.Maui.Controls.HorizontalStackLayout { Spacing = 5 };
        headerStack.Children.Add(new Microsoft.Maui.Controls.Label { Text = hero.Icon, FontSize = 14, VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center });
        headerStack.Children.Add(new Microsoft.Maui.Controls.Label { Text = hero.Name, TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#F5E6C8"), FontSize = 12, FontAttributes = Microsoft.Maui.Controls.FontAttributes.Bold, VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center });
        heroStack.Children.Add(headerStack);

        // Falls back to Trait when SpecialAbility is null. An empty SpecialAbility is still shown
        // as empty.
        heroStack.Children.Add(new Microsoft.Maui.Controls.Label { Text = hero.SpecialAbility ?? hero.Trait, TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#B0A08A"), FontSize = 10, LineBreakMode = Microsoft.Maui.LineBreakMode.WordWrap });

        var heroEffectBorder = new Border
        {
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#1Ae74c3c"),
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb("#e74c3c"),
            StrokeThickness = 1,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 6 },
            Padding = new Microsoft.Maui.Thickness(6, 2),
            HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Start,
            Margin = new Microsoft.Maui.Thickness(0, 4, 0, 0)
        };
        heroEffectBorder.Content = new Microsoft.Maui.Controls.Label
        {
            Text = GetHeroAttackEffect(heroId.ToString()),
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#e74c3c"),
            FontSize = 10,
            FontAttributes = Microsoft.Maui.Controls.FontAttributes.Bold
        };
        heroStack.Children.Add(heroEffectBorder);

        heroBorder.Content = heroStack;
        return heroBorder;
    }
}
