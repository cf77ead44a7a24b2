// Stand-in for the CommunityToolkit.Maui package (not served here): IsEqualConverter / IsNotEqualConverter (the
// bound value against ConverterParameter) and CompareConverter (the bound value against ComparingValue).
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class IsEqualConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => Equals(value, parameter);
}

public class IsNotEqualConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => !Equals(value, parameter);
}

public class CompareConverter : BaseConverter
{
	public enum OperatorType
	{
		NotEqual,
		Smaller,
		SmallerOrEqual,
		Equal,
		Greater,
		GreaterOrEqual
	}

	public IComparable? ComparingValue { get; set; }

	public OperatorType ComparisonOperator { get; set; }

	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
	{
		if (value is not IComparable comparable || ComparingValue is null)
			return false;

		var other = ComparingValue.GetType() == value.GetType() ? ComparingValue : System.Convert.ChangeType(ComparingValue, value.GetType(), culture);
		var order = comparable.CompareTo(other);

		// The result is always a bool; the library's CompareConverter can instead return its
		// TrueObject or FalseObject when those are set.
		return ComparisonOperator switch
		{
			OperatorType.NotEqual => order != 0,
			OperatorType.Smaller => order < 0,
			OperatorType.SmallerOrEqual => order <= 0,
			OperatorType.Equal => order == 0,
			OperatorType.Greater => order > 0,
			_ => order >= 0
		};
	}
}
