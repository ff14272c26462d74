using System.Globalization;

namespace Dratador.AncientDomination.Helpers;

/// <summary>
/// True for a string with visible text, so a tag is shown only when it has one.
/// </summary>
public class StringNotEmptyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => !string.IsNullOrWhiteSpace(value as string);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
