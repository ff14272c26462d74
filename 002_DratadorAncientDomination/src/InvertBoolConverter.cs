/*
 * Negates bool values in both directions so a view can bind to the opposite of a flag; a non-bool
 * value, null included, is returned unchanged.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
namespace Dratador.AncientDomination;

public class InvertBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool boolValue)
        {
            return !boolValue;
        }
        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool boolValue)
        {
            return !boolValue;
        }
        return value;
    }
}
