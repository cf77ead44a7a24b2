/*
 * Declares a map handler that clears the map and adds or updates pin markers; two of the update
 * calls return a Task.
 */
using Microsoft.Maui.Maps;
using Microsoft.Maui.Maps.Handlers;

namespace Bradadex.Member.Mobile.Controls.Map;
public interface IBradadexMapHandler : IViewHandler
{
    void ClearMapAsync();
    Task UpdateMarkerAsync(BradadexPin bradadexPin, IMapPinHandler mapPinHandler);
    void AddMarkerToMap(IMapPin mapPin, IMapPinHandler mapPinHandler);
    Task UpdateMarkerForPinAsync(BradadexPin bradadexPin);
}
