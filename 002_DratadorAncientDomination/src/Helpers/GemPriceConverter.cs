using System.Globalization;

namespace Dratador.AncientDomination.Helpers;

/// <summary>
/// A price in gems as its buy-button text: 50 gives "50 💎" (as the VIP pass button shows its price).
/// </summary>
public class GemPriceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is int gems ? $"{gems} 💎" : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
