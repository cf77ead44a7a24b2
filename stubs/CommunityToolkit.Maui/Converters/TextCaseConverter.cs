// Stand-in for the CommunityToolkit.Maui package (not served here): TextCaseConverter, which changes the case of
// the bound text as Type says.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public enum TextCaseType
{
	None,
	Upper,
	Lower,
	FirstUpperRestLower
}

public class TextCaseConverter : BaseConverter
{
	public TextCaseType Type { get; set; }

	public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
	{
		if (value is not string text || text.Length == 0)
			return value;

		return Type switch
		{
			TextCaseType.Upper => text.ToUpper(culture),
			TextCaseType.Lower => text.ToLower(culture),
			TextCaseType.FirstUpperRestLower => char.ToUpper(text[0], culture) + text[1..].ToLower(culture),
			_ => text
		};
	}
}
