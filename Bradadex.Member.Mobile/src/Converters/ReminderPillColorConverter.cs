/*
 * Chooses a pill background color for a preventive-care reminder from its type label.
 */
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.Converters;

public class ReminderPillColorConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        // A value that is not a string, including null, gives a transparent color.
        if (value is null || value.GetType() != typeof(string))
        {
            return Colors.Transparent;
        }

        var key = "Transparent";

        // The value is compared with localized resource strings, so it must be the display text in
        // the current language; a label in another language, or one that differs in case, falls
        // through to transparent.
        if (value.Equals(LocalizationManager.Current.GetValue("PreventiveCare_ReminderType_AdolescentImmunization")))
        {
            key = "Orange-50";
        }
        else if (value.Equals(LocalizationManager.Current.GetValue("PreventiveCare_ReminderType_AdultImmunization")))
        {
            key = "Purple-50";
        }
        else if (value.Equals(LocalizationManager.Current.GetValue("PreventiveCare_ReminderType_Screening")))
        {
            key = "Gray-100";
        }
        else if (value.Equals(LocalizationManager.Current.GetValue("PreventiveCare_ReminderType_ChildhoodImmunization")))
        {
            key = "Blue-50";
        }
        else if (value.Equals(LocalizationManager.Current.GetValue("PreventiveCare_ReminderType_DiabetesCare")))
        {
            key = "Green-50";
        }
        else if (value.Equals(LocalizationManager.Current.GetValue("PreventiveCare_ReminderType_WellCareVisit")))
        {
            // Each of the six known reminder types maps to its own light tint key.
            key = "Primary-50";
        }

        // A key that is missing from the resources still gives transparent through the fallback
        // argument.
        return ResourcesHelper.GetValue(key, Colors.Transparent);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        return null;
    }
}
