/*
 * Extends MAUI's IBrowser with OpenAsync overloads that take a string or a Uri, optionally with a
 * launch mode. Only the string form also accepts launch options.
 */
using Microsoft.Maui.ApplicationModel;

namespace Bradadex.Member.Mobile.Services.BrowserExtended;
public interface ITestableBrowser : IBrowser
{
    Task<bool> OpenAsync(string uri);
    Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode);
    Task<bool> OpenAsync(string uri, BrowserLaunchOptions options);
    Task<bool> OpenAsync(Uri uri);
    Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode);
}
