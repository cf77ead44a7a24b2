using Microsoft.Maui.Maps;

namespace Bradadex.Member.Mobile.Controls.Map;

/// <summary>
/// The app's map: the toolkit map with a bindable Region, the part of the map on show, which its
/// handler moves the camera to.
/// </summary>
public class BradadexMap : Microsoft.Maui.Controls.Maps.Map
{
    public static readonly BindableProperty RegionProperty = BindableProperty.Create(nameof(Region), typeof(MapSpan), typeof(BradadexMap));

    public MapSpan Region
    {
        get => (MapSpan)GetValue(RegionProperty);
        set => SetValue(RegionProperty, value);
    }
}
