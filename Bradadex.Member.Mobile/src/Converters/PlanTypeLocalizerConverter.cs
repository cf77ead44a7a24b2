using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// The resource key of a plan type's name (a plan's ProductCatDesc), for Translate to look up;
/// any other value is passed on unchanged.
/// </summary>
public class PlanTypeLocalizerConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value switch
        {
            "Medical" => "Common_Medical",
            "Dental" => "Common_Dental",
            "Vision" => "Common_Vision",
            "Pharmacy" => "Common_Pharmacy",
            _ => value
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
