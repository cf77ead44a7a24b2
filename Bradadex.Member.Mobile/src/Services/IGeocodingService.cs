using Microsoft.Maui.Devices.Sensors;
using System;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Service to interact with the device's capabilities for geocoding
/// </summary>
/// <remarks>
/// Geocoding converts a placemark into a set of coordinates
/// Reverse geocoding converts a coordinate into a placemark
/// </remarks>
public interface IGeocodingService
{
    /// <summary>
    /// Retrieve latitude, longitude, altitude (when exists), and timestamp from a postal code
    /// </summary>
    /// <param name="zipCode">5-numerical string representing the zipcode</param>
    /// <returns>Location for the provided input</returns>
    /// <exception cref="ArgumentNullException">Provided zipcode is null or empty</exception>.
    Task<Location?> GetPositionFromZipCodeAsync(string zipCode);
}
