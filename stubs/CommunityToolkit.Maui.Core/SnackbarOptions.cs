// Stand-in for the CommunityToolkit.Maui.Core package (not served here): the look of a snackbar.
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Font = Microsoft.Maui.Font;

namespace CommunityToolkit.Maui.Core;

public class SnackbarOptions
{
	public CornerRadius CornerRadius { get; set; } = new(4);

	public Font Font { get; set; } = Font.Default;

	public Color TextColor { get; set; } = Colors.Black;

	public Color BackgroundColor { get; set; } = Colors.LightGray;
}
