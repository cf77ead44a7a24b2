/*
 * Returns the inverse of the base converter's show decision, so bound elements can hide when the
 * provider info is shown.
 */
namespace Bradadex.Member.Mobile.Converters;
public class ShouldNotShowPreventiveCareCareDetailsProviderInfoConverter : ShouldShowPreventiveCareDetailsProviderInfoConverter
{
    public override object? Convert(object?[]? values, Type targetType, object? parameter, System.Globalization.CultureInfo? culture)
    {
        return !ShouldShowPreventiveCareDetailsProviderInfoConverter.ShouldShow(values, targetType, parameter, culture);
    }
}
