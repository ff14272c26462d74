namespace Dratador.AncientDomination.ViewModels;

/// <summary>
/// Converts Latin digits to Persian digits for display purposes.
/// Apply this at the ViewModel/UI layer, NEVER in game logic.
/// </summary>
public static class PersianHelper
{
    /// <summary>Converts a string containing Latin digits to Persian digits.</summary>
    public static string ToPersianNumbers(this string input)
    {
        // Null and empty input is returned unchanged.
        if (string.IsNullOrEmpty(input)) return input;
        // Only ASCII digits are replaced, one by one; signs and separators stay, so "-1,200"
        // becomes "-۱,۲۰۰".
        return input
            .Replace("0", "۰")
            .Replace("1", "۱")
            .Replace("2", "۲")
            .Replace("3", "۳")
            .Replace("4", "۴")
            .Replace("5", "۵")
            .Replace("6", "۶")
            .Replace("7", "۷")
            .Replace("8", "۸")
            .Replace("9", "۹");
    }

    /// <summary>Converts an int to Persian digit string.</summary>
    public static string ToPersianNumbers(this int input) =>
        input.ToString().ToPersianNumbers();
}
