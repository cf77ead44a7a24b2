namespace Bradadex.Config.Api.Client.Abstractions
{
    /// <summary>
    /// Client of the config API, which serves the mobile app's remote configuration.
    /// </summary>
    public interface IConfigApiClient
    {
        /// <summary>
        /// Gets the mobile configuration (feature flags, settings, payments config) of the given
        /// config version.
        /// </summary>
        System.Threading.Tasks.Task<Response_mobileConfigResponse> GetMobileConfigAsync(string configVersion, System.Threading.CancellationToken cancellationToken = default);
    }
}
