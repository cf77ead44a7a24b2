// Stand-in for the CommunityToolkit.Maui package (not served here): the bool converters InvertedBoolConverter,
// IntToBoolConverter and BoolToObjectConverter (TrueObject for true, FalseObject otherwise).
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class InvertedBoolConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is not true;

	public override object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => value is not true;
}

public class IntToBoolConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is int number && number != 0;
}

public class BoolToObjectConverter : BaseConverter
{
	public object? TrueObject { get; set; }

	public object? FalseObject { get; set; }

	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is true ? TrueObject : FalseObject;
}
