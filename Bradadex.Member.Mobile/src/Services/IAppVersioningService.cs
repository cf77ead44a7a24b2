using Bradadex.Mobile.Data;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;
/// <summary>
/// Provides the capability to verify if the app should update the version
/// </summary>
public interface IAppVersioningService
{
    /// <summary>
    /// Determines if update is critical or not.
    /// </summary>
    /// <returns><see cref="AppVersionCheck"/>An object containing the details about the app information and update status </returns>
    Task<AppVersionCheck> IsCriticalUpdateRequired();

    /// <summary>
    /// Determine whether the app is available or not, as well as the message that should be shown due to non availability
    /// </summary>
    /// <returns><see cref="AppAvailability"/>An object containing the details about the availibility status</returns>
    Task<AppAvailability> GetAppAvailability();

}
