// Stands in for the Microsoft.Maui.Maps types of the Microsoft.Maui.Maps package that the app uses:
// MapType, MapSpan, Distance, IMapPin and Handlers.IMapPinHandler. Nothing is drawn here.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Maps
{
	/// <summary>How the map is drawn.</summary>
	public enum MapType
	{
		Street
	}

	/// <summary>A distance, kept in metres.</summary>
	public readonly struct Distance
	{
		const double MetersPerMile = 1609.344;

		public Distance(double meters) => Meters = meters;

		public double Meters { get; }

		public double Miles => Meters / MetersPerMile;

		public static Distance FromMiles(double miles) => new(miles * MetersPerMile);
	}

	/// <summary>The region of the map on show: a centre and the radius around it.</summary>
	public class MapSpan
	{
		public MapSpan(Location center, Distance radius)
		{
			Center = center;
			Radius = radius;
		}

		public Location Center { get; }

		public Distance Radius { get; }

		public static MapSpan FromCenterAndRadius(Location center, Distance radius) => new(center, radius);
	}

	/// <summary>A pin as the map's handler sees it.</summary>
	public interface IMapPin : IElement
	{
		string Label { get; }

		string Address { get; }

		Location Location { get; }
	}
}

namespace Microsoft.Maui.Maps.Handlers
{
	/// <summary>The handler that draws one pin on a device's map.</summary>
	public interface IMapPinHandler : IElementHandler
	{
	}
}
