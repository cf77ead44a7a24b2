#if ANDROID
using Android.Graphics;
using Android.Views;
using AndroidX.AppCompat.Widget;
#endif
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Graphics;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Label handler that swaps in DashedUnderlineTextView and forwards the underline properties to it.
/// </summary>
public class DashUnderlineLabelHandler : LabelHandler
{
	/// <summary>
	/// Chains LabelHandler.Mapper, so text, font and colour mapping keep working alongside the
	/// underline properties.
	/// </summary>
	public static IPropertyMapper<DashUnderlineLabel, DashUnderlineLabelHandler> DashUnderlineLabelMapper =
		new PropertyMapper<DashUnderlineLabel, DashUnderlineLabelHandler>(LabelHandler.Mapper)
		{
			[nameof(DashUnderlineLabel.IsUnderlined)] = MapIsUnderlined,
			[nameof(DashUnderlineLabel.UnderlineThickness)] = MapUnderlineThickness,
			[nameof(DashUnderlineLabel.UnderlineOffset)] = MapUnderlineOffset,
			[nameof(DashUnderlineLabel.DashLength)] = MapDashLength,
			[nameof(DashUnderlineLabel.DashSpacing)] = MapDashSpacing,
		};

	public DashUnderlineLabelHandler() : base(DashUnderlineLabelMapper) { }
#if ANDROID

	/// <summary>
	/// Every platform view here implements IPlatformDashUnderlineLabel, which the casts in connect
	/// and disconnect rely on.
	/// </summary>
	protected override AppCompatTextView CreatePlatformView()
		=> new DashedUnderlineTextView(Context!);

	protected override void ConnectHandler(AppCompatTextView platformView)
	{
		base.ConnectHandler(platformView);
		// Base connection first, then hand the label to the view so drawing can read its values.
		if (VirtualView is DashUnderlineLabel label)
			((IPlatformDashUnderlineLabel)platformView).Connected(label);
	}

	protected override void DisconnectHandler(AppCompatTextView platformView)
	{
		base.DisconnectHandler(platformView);
		((IPlatformDashUnderlineLabel)platformView)?.Disconnected();
	}
#endif

	/// <summary>
	/// Every underline property triggers the same full redraw, since drawing reads all values
	/// together.
	/// </summary>
	public static void MapIsUnderlined(DashUnderlineLabelHandler handler, DashUnderlineLabel label) => UpdatePlatformView(handler, label);

	public static void MapUnderlineThickness(DashUnderlineLabelHandler handler, DashUnderlineLabel label) => UpdatePlatformView(handler, label);

	public static void MapUnderlineOffset(DashUnderlineLabelHandler handler, DashUnderlineLabel label) => UpdatePlatformView(handler, label);

	public static void MapDashLength(DashUnderlineLabelHandler handler, DashUnderlineLabel label) => UpdatePlatformView(handler, label);

	public static void MapDashSpacing(DashUnderlineLabelHandler handler, DashUnderlineLabel label) => UpdatePlatformView(handler, label);

	static void UpdatePlatformView(DashUnderlineLabelHandler handler, DashUnderlineLabel label)
	{
		// Mapping can run before a platform view exists; the type check makes that a no-op.
		if (handler.PlatformView is IPlatformDashUnderlineLabel dl)
			dl.Update();
	}
}
