// Stand-in for the CommunityToolkit.Maui package (not served here): IconTintColorBehavior. On a phone it tints
// the native image of its Image or ImageButton; here nothing draws pixels, so it only carries TintColor.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Behaviors;

public class IconTintColorBehavior : BaseBehavior<View>
{
	public static readonly BindableProperty TintColorProperty =
		BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

	public Color? TintColor
	{
		get => (Color?)GetValue(TintColorProperty);
		set => SetValue(TintColorProperty, value);
	}
}
