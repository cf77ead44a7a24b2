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

        /// <summary>
        /// Gets the alert switches: whether the dashboard shows its alert, and the page it shows.
        /// </summary>
        System.Threading.Tasks.Task<Response_alertManagement> GetAlertManagementAsync(System.Threading.CancellationToken cancellationToken = default);
    }
}
