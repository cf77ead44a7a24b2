/*
 * Decides whether preventive-care provider details are shown, from a multi-binding of an adult
 * flag, a pediatrics flag and a provider.
 */
using System.Globalization;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters;
public class ShouldShowPreventiveCareDetailsProviderInfoConverter : IMultiValueConverter
{
    public virtual object? Convert(object?[]? values, Type targetType, object? parameter, CultureInfo? culture)
    {
        return ShouldShow(values, targetType, parameter, culture);
    }

    public object?[]? ConvertBack(object? value, Type[]? targetTypes, object? parameter, CultureInfo? culture)
    {
        throw new NotSupportedException();
    }

    protected static bool ShouldShow(object?[]? values, Type targetType, object? parameter, CultureInfo? culture)
    {
        // Fewer than three bound values means the binding is incomplete, so nothing is shown.
        if (values == null || values.Length < 3)
        {
            return false;
        }

        // The "is true" pattern treats null or any non-bool value as false.
        var isAdult = values[0] is true;
        var showPediatricsVersion = values[1] is true;
        var provider = values[2] as PreventiveCareProvider;

        // Adults always see an existing provider; on the pediatrics version, a provider whose name
        // is one of the defaults is hidden.
        return provider != null &&
               (isAdult || (showPediatricsVersion && !IsDefaultProviderName(provider)));
    }

    private static bool IsDefaultProviderName(PreventiveCareProvider provider)
    {
        // Names are compared without regard to case, so "dr smith" matches "Dr Smith".
        return PreventativeCareConstants.DefaultProviderNamesList
            .Any(defaultName => string.Equals(provider.FullName, defaultName, StringComparison.OrdinalIgnoreCase));
    }
}
