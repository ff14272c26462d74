using System.Globalization;

namespace Dratador.AncientDomination.Helpers;

/// <summary>
/// True when the number is greater than zero.
/// </summary>
public class IntGTZeroConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is int number && number > 0;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
