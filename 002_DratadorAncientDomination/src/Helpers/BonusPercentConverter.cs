using System.Globalization;

namespace Dratador.AncientDomination.Helpers;

/// <summary>
/// A pack's bonus percentage as its label: 20 gives "+20% بونوس".
/// </summary>
public class BonusPercentConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is int percent ? $"+{percent}% بونوس" : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
