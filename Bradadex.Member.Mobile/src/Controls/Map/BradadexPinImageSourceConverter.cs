using System.Globalization;

namespace Bradadex.Member.Mobile.Controls.Map;

/// <summary>
/// The marker image of a pharmacy pin: the enabled pin while it is the selected pharmacy
/// (IsActive true), the disabled one otherwise.
/// </summary>
public class BradadexPinImageSourceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        (ImageSource)(value is true ? ResourceImages.MapPinEnabled : ResourceImages.MapPinDisabled);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
