/*
 * Turns a focus event's arguments into a bool that says whether the element is focused; anything
 * that is not FocusEventArgs, including null, yields false.
 */
using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

public class FocusEventArgsConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var focusEventArgs = value as FocusEventArgs;
        return focusEventArgs?.IsFocused ?? false;
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
