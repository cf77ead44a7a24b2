using System.Net.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Bradadex.Mobile.Data;

/// <summary>
/// HTTP client of the version API. Each operation sends one GET to its route below, relative to
/// the base address, with the subscription key in the <see cref="SubscriptionKeyHeader"/> header.
/// </summary>
public class VersionApiClient : IVersionApiClient
{
    public const string GetAppAvailabilityRoute = "app-availability";
    /// <summary>
    /// Takes the arguments of <see cref="CriticalUpdateNecessaryAsync"/> in the query string, under
    /// their parameter names.
    /// </summary>
    public const string CriticalUpdateNecessaryRoute = "critical-update-necessary";
    public const string SubscriptionKeyHeader = "Ocp-Apim-Subscription-Key";

    // One handler for all instances, so transient clients reuse connections.
    private static readonly SocketsHttpHandler SharedHandler = new() { PooledConnectionLifetime = TimeSpan.FromMinutes(5) };

    private readonly HttpClient _httpClient;
    private readonly ILogger<VersionApiClient> _logger;

    public VersionApiClient(string baseUrl, string subscriptionKey, ILogger<VersionApiClient> logger)
    {
        ArgumentNullException.ThrowIfNull(baseUrl);
        _logger = logger;
        // A trailing slash keeps the routes under the base address's last segment.
        _httpClient = new HttpClient(SharedHandler, disposeHandler: false) { BaseAddress = new Uri(baseUrl.TrimEnd('/') + "/") };
        _httpClient.DefaultRequestHeaders.Add(SubscriptionKeyHeader, subscriptionKey);
    }

    public Task<AppAvailability> GetAppAvailabilityAsync()
        => GetAsync<AppAvailability>(GetAppAvailabilityRoute);

    public Task<AppVersionCheck> CriticalUpdateNecessaryAsync(string currentVersion, string platform, string isFirstLaunchEver,
        string isFirstLaunchForCurrentVersion, string currentBuild, string previousVersion, string previousBuild,
        string firstInstalledVersion, string firstInstalledBuild)
    {
        var query = string.Join("&", new (string Name, string Value)[]
        {
            (nameof(currentVersion), currentVersion), (nameof(platform), platform), (nameof(isFirstLaunchEver), isFirstLaunchEver),
            (nameof(isFirstLaunchForCurrentVersion), isFirstLaunchForCurrentVersion), (nameof(currentBuild), currentBuild),
            (nameof(previousVersion), previousVersion), (nameof(previousBuild), previousBuild),
            (nameof(firstInstalledVersion), firstInstalledVersion), (nameof(firstInstalledBuild), firstInstalledBuild),
        }.Select(a => a.Name + "=" + Uri.EscapeDataString(a.Value ?? "")));
        return GetAsync<AppVersionCheck>(CriticalUpdateNecessaryRoute + "?" + query);
    }

    private async Task<T> GetAsync<T>(string url)
    {
        using var response = await _httpClient.GetAsync(url).ConfigureAwait(false);
        var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            _logger?.LogWarning("Version API {Url} answered {StatusCode}", url, (int)response.StatusCode);
            throw new HttpRequestException($"The version API answered {(int)response.StatusCode}: {text}", null, response.StatusCode);
        }
        return JsonConvert.DeserializeObject<T>(text);
    }
}
