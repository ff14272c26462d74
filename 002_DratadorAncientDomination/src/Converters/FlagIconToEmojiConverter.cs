/*
 * Turns a bound string into an emoji by handing it to ClanLogoHelper.GetEmojiFromString. Any
 * non-string value, null included, yields a fixed shield emoji. Converting back is not supported
 * and throws.
 */
using Dratador.AncientDomination.Common;
using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace Dratador.AncientDomination.Converters
{
    public class FlagIconToEmojiConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string flagIcon)
            {
                return ClanLogoHelper.GetEmojiFromString(flagIcon);
            }
            return "🛡️";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
