using System.Globalization;

namespace Dratador.AncientDomination.Services;

/// <summary>
/// A whole-number amount as a ProgressBar value (0 to 1): the parameter is the amount that fills
/// the bar, 100 when none is given.
/// </summary>
public class IntToProgressConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        double max = double.TryParse(parameter?.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var m) && m > 0 ? m : 100;
        return value is int amount ? Math.Clamp(amount / max, 0, 1) : 0d;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
