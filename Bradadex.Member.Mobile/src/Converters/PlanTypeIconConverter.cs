using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// The tab icon of a plan type, by its name (a plan's ProductCatDesc); an unknown name or a
/// non-string value shows no icon.
/// </summary>
public class PlanTypeIconConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value switch
        {
            "Medical" => ResourceImages.Medical,
            "Dental" => ResourceImages.Dental,
            "Vision" => ResourceImages.Vision,
            "Pharmacy" => ResourceImages.Pharmacy,
            _ => null
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
