/*
 * Classes that mirror a geocoding response: each result holds a geometry, and its location gives
 * latitude and longitude as doubles named Lat and Lng.
 */
namespace Bradadex.Member.Mobile.Services.Geocoding
{
    public class GeocodingResponseModel
    {
        public Results[] Results { get; set; }
    }

    public class Results
    {
        public Geometry Geometry { get; set; }
    }

    public class Geometry
    {
        public Location Location { get; set; }
    }

    public class Location
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
    }
}
