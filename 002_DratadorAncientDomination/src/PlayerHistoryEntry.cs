/*
 * One past match for the history list; all display text and hex color properties are computed from
 * Date or IsWin on each read.
 */
namespace Dratador.AncientDomination;

/// <summary>
/// یک ورودی در تاریخچه بازی‌های پلیر
/// </summary>
public class PlayerHistoryEntry
{
    public DateTime Date { get; set; }
    public string OpponentId { get; set; }
    public string OpponentName { get; set; } = string.Empty;
    public bool IsWin { get; set; }
    public int TotalPoints { get; set; }

    // برای نمایش در کارت تاریخچه (Ultra Gaming Glory)
    public string DateDay => Date.ToString("dd");
    /// <summary>
    /// The "/" in these formats is the culture's date separator, and output uses the current
    /// culture, so it may not show a literal slash.
    /// </summary>
    public string DateMonthYear => Date.ToString("MM/yyyy");
    public string DateFormatted => Date.ToString("yy/MM/dd");

    /// <summary>
    /// Each display property picks one of two paired values by IsWin: green shades for a win, red
    /// for a loss.
    /// </summary>
    public string ResultText => IsWin ? "پیروزی" : "شکست";
    public string ResultColor => IsWin ? "#4AE870" : "#E85050"; 
    public string ResultBadgeBg => IsWin ? "#1A3020" : "#2A1010";
    public string ResultBadgeBorder => IsWin ? "#2A5030" : "#4A2020";
    
    // 🔥 رنگ‌های کارت
    public string CardBorderColorStart => IsWin ? "#1A3520" : "#2A1815"; 
    public string CardBorderColorEnd => IsWin ? "#0D1A10" : "#150C0A"; 

    public string CardBgColorStart => IsWin ? "#0C1510" : "#12080A";
    public string CardBgColorEnd => IsWin ? "#0A1208" : "#0E0608";
    
    public string ShadowColor => IsWin ? "#4AE870" : "#E85050";
}
