using Microsoft.Maui.Graphics;

namespace Dratador.AncientDomination.ViewModels;

/// <summary>
/// One league ranking row. Every display value is derived from Rank and IsMyClan and raises no
/// change notification, so set the properties before binding.
/// </summary>
public class LeagueClanDisplayItem
{
    /// <summary>
    /// Ranks 1 to 3 get medal badges and podium colours, which override the my-clan card and border
    /// colours; rank 12 shows "#۱۲".
    /// </summary>
    public int Rank { get; set; }
    public string ClanName { get; set; }
    public int TotalMedals { get; set; }
    public int BattlesCount { get; set; }
    public int WinsCount { get; set; }
    /// <summary>
    /// Marks the player's clan with a blue name, a blue border and the badge; on the podium only
    /// the name colour and the badge change.
    /// </summary>
    public bool IsMyClan { get; set; }
    public bool IsBot { get; set; }

    // ── Persian Display Properties ────────────────────────────────────────────

    /// <summary>Medal emoji for the top three, otherwise the rank in Persian digits.</summary>
    public string RankBadge => Rank switch
    {
        1 => "🥇",
        2 => "🥈",
        3 => "🥉",
        _ => "#" + Rank.ToPersianNumbers()
    };

    /// <summary>Background color for the row card.</summary>
    public Color CardColor => Rank switch
    {
        1 => Color.FromArgb("#CC3D2B00"),
        2 => Color.FromArgb("#CC1A2A3A"),
        3 => Color.FromArgb("#CC2A1A0A"),
        _ => IsMyClan ? Color.FromArgb("#CC0D2240") : Color.FromArgb("#CC1A1A3A")
    };

    /// <summary>Border color for the row card.</summary>
    public Color BorderColor => Rank switch
    {
        1 => Color.FromArgb("#FFD700"),
        2 => Color.FromArgb("#B0C4DE"),
        3 => Color.FromArgb("#CD7F32"),
        _ => IsMyClan ? Color.FromArgb("#4FC3F7") : Color.FromArgb("#444466")
    };

    /// <summary>A thicker border marks the podium and the player's clan.</summary>
    public double BorderThickness => IsTopThree || IsMyClan ? 2 : 1;

    /// <summary>The row card's fill.</summary>
    public Brush GlowBrush => new SolidColorBrush(CardColor);

    /// <summary>Text color for the rank number/badge.</summary>
    public Color RankTextColor => Rank switch
    {
        1 => Color.FromArgb("#FFD700"),
        2 => Color.FromArgb("#C0C0C0"),
        3 => Color.FromArgb("#CD7F32"),
        _ => Color.FromArgb("#AAAACC")
    };

    /// <summary>Text color for the clan name.</summary>
    public Color NameTextColor => IsMyClan ? Color.FromArgb("#4FC3F7") : Color.FromArgb("#FFFFFF");

    /// <summary>Medals displayed in Persian digits with icon prefix.</summary>
    public string MedalsDisplay => $"🏅 {TotalMedals.ToPersianNumbers()}";

    /// <summary>Battles displayed in Persian digits.</summary>
    public string BattlesDisplay => $"⚔️ {BattlesCount.ToPersianNumbers()}";

    /// <summary>Whether to show the "My Clan" badge.</summary>
    public bool ShowMyClanBadge => IsMyClan;

    /// <summary>Font size for rank badge: larger for top 3.</summary>
    public double RankFontSize => Rank <= 3 ? 26 : 15;

    /// <summary>Whether this row is a top-three entry (podium position).</summary>
    public bool IsTopThree => Rank <= 3;
}
