using System.Globalization;
using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Helpers;

/// <summary>
/// A rial price as the toman text the shop shows (GameShopViewModel.FormatToman).
/// </summary>
public class RialToTomanConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => GameShopViewModel.FormatToman(System.Convert.ToDecimal(value ?? 0m, CultureInfo.InvariantCulture));

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
