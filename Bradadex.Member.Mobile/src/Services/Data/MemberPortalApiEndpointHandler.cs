using Microsoft.Maui.Storage;

namespace Bradadex.Member.Mobile.Services.Data
{
    /// <summary>
    /// Sends each member portal request to the endpoint the remote config names now: the preview
    /// endpoint while the DebugUseMemberPortalApiPreviewPreference is set, the regular one otherwise.
    /// The route (the last path segment) and the query of the request are kept.
    /// </summary>
    public class MemberPortalApiEndpointHandler : DelegatingHandler
    {
        private const string UsePreviewPreference = "DebugUseMemberPortalApiPreviewPreference";

        private readonly IConfigService _configService;
        private readonly IPreferences _preferences;

        public MemberPortalApiEndpointHandler(IConfigService configService, IPreferences preferences)
        {
            _configService = configService;
            _preferences = preferences;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var endpoint = _preferences.Get(UsePreviewPreference, false)
                ? _configService.GetSettingValue<string>(AppConfigurationConstants.MemberPortalApiPreviewEndpoint)
                : _configService.GetSettingValue<string>(AppConfigurationConstants.MemberPortalApiEndpoint);

            // Without a configured endpoint the request goes where the client built it.
            if (!string.IsNullOrEmpty(endpoint) && request.RequestUri is { IsAbsoluteUri: true } uri)
                request.RequestUri = new Uri(new Uri(endpoint.TrimEnd('/') + "/"), uri.Segments[^1] + uri.Query);

            return base.SendAsync(request, cancellationToken);
        }
    }
}
