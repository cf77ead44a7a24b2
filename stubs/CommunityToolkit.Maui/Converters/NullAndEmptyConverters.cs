// Stand-in for the CommunityToolkit.Maui package (not served here): the null / empty tests IsNullConverter,
// IsNotNullConverter, IsStringNullOrEmptyConverter, IsStringNotNullOrEmptyConverter,
// IsStringNotNullOrWhiteSpaceConverter, IsListNullOrEmptyConverter and IsListNotNullOrEmptyConverter.
using System.Collections;
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class IsNullConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is null;
}

public class IsNotNullConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is not null;
}

public class IsStringNullOrEmptyConverter : BaseConverter
{
	/// <summary>
	/// Here any value goes through ToString, so a non-string such as 0 gives false; the library's
	/// string converters accept only string input.
	/// </summary>
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => string.IsNullOrEmpty(value?.ToString());
}

public class IsStringNotNullOrEmptyConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => !string.IsNullOrEmpty(value?.ToString());
}

public class IsStringNotNullOrWhiteSpaceConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => !string.IsNullOrWhiteSpace(value?.ToString());
}

public class IsListNullOrEmptyConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => IsNullOrEmpty(value);

	internal static bool IsNullOrEmpty(object? value) => value is not IEnumerable list || !list.GetEnumerator().MoveNext();
}

public class IsListNotNullOrEmptyConverter : BaseConverter
{
	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => !IsListNullOrEmptyConverter.IsNullOrEmpty(value);
}
