// Stand-in for the CommunityToolkit.Maui package (not served here): the base of the toolkit's value converters.
// Each converter is also a markup extension returning itself, so XAML can write {toolkit:InvertedBoolConverter}.
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace CommunityToolkit.Maui.Converters;

public abstract class BaseConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
	public abstract object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture);

	public virtual object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
		throw new NotSupportedException($"{GetType().Name} converts one way only.");

	public IValueConverter ProvideValue(IServiceProvider serviceProvider) => this;

	object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
}
