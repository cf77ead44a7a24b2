using System;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Provides the capability to interact with the app/play store
/// </summary>
public interface IAppStoreServices
{
    /// <summary>
    /// Check if app is installed, if it is launch else go to app store
    /// </summary>
    /// <param name="universalLink">An iOS universal link (cross-platform)</param>
    /// <exception cref="InvalidOperationException"></exception>
    /// <exception cref="PlatformNotSupportedException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    Task OpenAppAsync(string universalLink);
    
    /// <summary>
    /// Check if app is installed, if it is launch else go to app store
    /// </summary>
    /// <param name="affiliateApp">The application to be opened or redirected to app store </param>
    /// <exception cref="InvalidOperationException"></exception>
    /// <exception cref="PlatformNotSupportedException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    Task OpenAppAsync(AffiliateApp affiliateApp);
}
