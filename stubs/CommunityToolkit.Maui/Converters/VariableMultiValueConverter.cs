// Stand-in for the CommunityToolkit.Maui package (not served here): VariableMultiValueConverter, which turns the
// bools of a MultiBinding into one: All true, Any true, or None true, as ConditionType says.
using System.Globalization;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Converters;

public enum MultiBindingCondition
{
	None,
	All,
	Any
}

public class VariableMultiValueConverter : IMultiValueConverter
{
	public MultiBindingCondition ConditionType { get; set; }

	public object? Convert(object?[]? values, Type targetType, object? parameter, CultureInfo culture)
	{
		var bools = values ?? [];
		return ConditionType switch
		{
			MultiBindingCondition.All => bools.All(v => v is true),
			MultiBindingCondition.Any => bools.Any(v => v is true),
			_ => !bools.Any(v => v is true)
		};
	}

	public object?[]? ConvertBack(object? value, Type[] targetTypes, object? parameter, CultureInfo culture) =>
		throw new NotSupportedException($"{nameof(VariableMultiValueConverter)} converts one way only.");
}
