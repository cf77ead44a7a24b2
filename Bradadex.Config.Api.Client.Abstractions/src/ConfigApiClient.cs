using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bradadex.Config.Api.Client.Abstractions;
using Newtonsoft.Json;

namespace Bradadex.Config.Api.Client
{
    /// <summary>
    /// HTTP client of the config API. The given HttpClient carries the base address and the
    /// subscription key header; each operation sends one request to its route below.
    /// </summary>
    public class ConfigApiClient : IConfigApiClient
    {
        /// <summary>
        /// Route of <see cref="GetMobileConfigAsync"/>, relative to the base address; the version
        /// goes in the query string as <c>configVersion</c>.
        /// </summary>
        public const string GetMobileConfigRoute = "mobile-config";

        /// <summary>
        /// Route of <see cref="GetAlertManagementAsync"/>, relative to the base address.
        /// </summary>
        public const string GetAlertManagementRoute = "alert-management";

        private readonly HttpClient _httpClient;

        public ConfigApiClient(HttpClient httpClient)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        }

        public Task<Response_mobileConfigResponse> GetMobileConfigAsync(string configVersion, CancellationToken cancellationToken = default)
            => GetAsync<Response_mobileConfigResponse>(GetMobileConfigRoute + "?configVersion=" + Uri.EscapeDataString(configVersion ?? ""), cancellationToken);

        public Task<Response_alertManagement> GetAlertManagementAsync(CancellationToken cancellationToken = default)
            => GetAsync<Response_alertManagement>(GetAlertManagementRoute, cancellationToken);

        private async Task<T> GetAsync<T>(string url, CancellationToken cancellationToken)
        {
            using var response = await _httpClient.GetAsync(url, cancellationToken).ConfigureAwait(false);
            var text = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            // A rejected key (401) or a missing config fails the call; the body says why.
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException($"The config API answered {(int)response.StatusCode}: {text}", null, response.StatusCode);

            return JsonConvert.DeserializeObject<T>(text);
        }
    }
}
