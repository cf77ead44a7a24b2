using System.Collections.Specialized;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Maps;
using Microsoft.Maui.Maps.Handlers;

namespace Bradadex.Member.Mobile.Controls.Map;

/// <summary>
/// Handler of BradadexMap: keeps one marker per pin of the map, redrawn when the pins change or a
/// pin's image changes. It draws on no device map here (the platform view is the device's part),
/// so a marker is the pin with the handler of its platform marker.
/// </summary>
public class BradadexMapHandler : ViewHandler<BradadexMap, object>, IBradadexMapHandler
{
    public static IPropertyMapper<BradadexMap, BradadexMapHandler> Mapper = new PropertyMapper<BradadexMap, BradadexMapHandler>(ViewMapper);

    private readonly Dictionary<IMapPin, IMapPinHandler> _markers = new();

    public BradadexMapHandler() : base(Mapper)
    {
    }

    protected override object CreatePlatformView() => new();

    protected override void ConnectHandler(object platformView)
    {
        base.ConnectHandler(platformView);
        VirtualView.Pins.CollectionChanged += OnPinsChanged;
        AddMarkers();
    }

    protected override void DisconnectHandler(object platformView)
    {
        VirtualView.Pins.CollectionChanged -= OnPinsChanged;
        ClearMapAsync();
        base.DisconnectHandler(platformView);
    }

    public void ClearMapAsync() => _markers.Clear();

    public Task UpdateMarkerAsync(BradadexPin bradadexPin, IMapPinHandler mapPinHandler)
    {
        _markers[bradadexPin] = mapPinHandler;
        return Task.CompletedTask;
    }

    public void AddMarkerToMap(IMapPin mapPin, IMapPinHandler mapPinHandler) => _markers[mapPin] = mapPinHandler;

    public Task UpdateMarkerForPinAsync(BradadexPin bradadexPin) =>
        _markers.TryGetValue(bradadexPin, out var mapPinHandler) ? UpdateMarkerAsync(bradadexPin, mapPinHandler) : Task.CompletedTask;

    private void OnPinsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        ClearMapAsync();
        AddMarkers();
    }

    private void AddMarkers()
    {
        foreach (var pin in VirtualView.Pins)
        {
            AddMarkerToMap(pin, pin.Handler as IMapPinHandler);
        }
    }
}
