using System.Globalization;

namespace Dratador.AncientDomination.Services;

/// <summary>
/// A whole-number percentage as a ProgressBar value (0 to 1).
/// </summary>
public class IntToProgressConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is int percent ? percent / 100d : 0d;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
