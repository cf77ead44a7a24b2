/*
 * Turns a US zip code into a map position by calling the Google Geocoding web service through an
 * HttpClient from the injected factory, with the API key read from configuration under
 * GoogleMapsKey. The JSON reply is deserialized into GeocodingResponseModel, and the first
 * result's geometry location becomes a MAUI Location. A missing key, a non-success HTTP status,
 * unparsable JSON and an empty result set all return the shared DefaultPosition of latitude 0 and
 * longitude 0 rather than null.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices.Sensors;
using Bradadex.Member.Mobile.Services.Geocoding;
using Bradadex.Member.Mobile.Services.Data;
using Newtonsoft.Json;
using System.Net.Http;
using Location = Microsoft.Maui.Devices.Sensors.Location;


namespace Bradadex.Member.Mobile.Services
{
    /// <inherit cref="IGeocodingService" />
    public class GeocodingService : IGeocodingService
    {
        private IHttpClientFactory _httpClientFactory;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="config"></param>
        /// <param name="httpClientFactory"></param>
        public GeocodingService(ILogger<GeocodingService> logger, IConfigService config, IHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
            Logger = logger;
            Config = config;
        }

        /// <summary>
        /// Shared fallback returned for every handled failure; it is the coordinate 0,0, not null.
        /// </summary>
        static readonly Location DefaultPosition = new Location(0.0, 0.0);

        /// <summary>
        /// Configuration.
        /// </summary>
        IConfigService Config
        {
            get;
            set;
        }

        /// <summary>
        /// The logger.
        /// </summary>
        ILogger<GeocodingService> Logger
        {
            get;
            set;
        }

        /// <inherit cref="IGeocodingService.GetPositionFromZipCodeAsync" />
        public async Task<Location> GetPositionFromZipCodeAsync(string zipCode)
        {
            using (HttpClient client = _httpClientFactory.CreateClient())
            {
                var apiKey = Config.GetSettingValue<string>("GoogleMapsKey");

                // A null or empty key is logged and returns the fallback before any request is
                // sent.
                if (string.IsNullOrEmpty(apiKey))
                {
                    Logger.LogError("Google Maps API key is missing");
                    return DefaultPosition;
                }

                // The zip is suffixed with the country, so 12345 becomes the address 12345, USA in
                // the query string.
                var addressString = $"{zipCode}, USA";

                string urlString = string.Format(
                    "{0}?address={1}&key={2}",
                    "https://maps.googleapis.com/maps/api/geocode/json",
                    addressString,
                    apiKey);

                HttpResponseMessage response = await client.GetAsync(urlString);
                
                if (response.IsSuccessStatusCode)
                {
                    var responseBody = await response.Content.ReadAsStringAsync();
                    return ParsePositionFromJson(responseBody);
                }

                return DefaultPosition;
            }
        }

        private Location? ParsePositionFromJson(string json)
        {
            try
            {
                GeocodingResponseModel? geocodingResponseModel = JsonConvert.DeserializeObject<GeocodingResponseModel>(json);

                // Length > 0 on a null-propagated array is false when the model or Results is
                // null, so those cases fall through to the fallback.
                if (geocodingResponseModel?.Results?.Length > 0)
                {
                    Bradadex.Member.Mobile.Services.Geocoding.Location? location = geocodingResponseModel.Results.FirstOrDefault()?.Geometry?.Location;
                    if (location != null)
                    {
                        return new Location(location.Lat, location.Lng);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during deserialization or conversion yields the fallback instead
                // of propagating.
                return DefaultPosition;
            }

            return DefaultPosition;
        }
    }
}
