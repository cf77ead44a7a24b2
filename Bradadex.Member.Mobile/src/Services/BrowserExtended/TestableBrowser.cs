/*
 * Wraps the MAUI IBrowser so callers can pass a string or a Uri, with a launch mode or full
 * options, and forwards every call to the injected browser.
 */
using Microsoft.Maui.ApplicationModel;
using System;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services.BrowserExtended
{
    public class TestableBrowser : ITestableBrowser, IBrowser
    {
        /// <summary>
        /// Used only by the single-argument string overload, so a plain string opens externally
        /// while a plain Uri gets default-constructed options.
        /// </summary>
        public static readonly BrowserLaunchOptions DefaultLaunchOptions = new() { LaunchMode = BrowserLaunchMode.External };

        private IBrowser _browser;
        public TestableBrowser(IBrowser browser)
        {
            _browser = browser;
        }

        /// <summary>
        /// new Uri throws for strings that are not absolute URIs, before the browser is called.
        /// </summary>
        public Task<bool> OpenAsync(string uri)
           => _browser.OpenAsync(new Uri(uri), DefaultLaunchOptions);

        public Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
            => _browser.OpenAsync(new Uri(uri), new BrowserLaunchOptions { LaunchMode = launchMode });

        public Task<bool> OpenAsync(string uri, BrowserLaunchOptions options)
            => _browser.OpenAsync(new Uri(uri), options);

        public Task<bool> OpenAsync(Uri uri)
        {
            return _browser.OpenAsync(uri, new BrowserLaunchOptions());
        }

        public Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            return _browser.OpenAsync(uri, new BrowserLaunchOptions { LaunchMode = launchMode });
        }

        public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            return _browser.OpenAsync(uri, options);
        }
    }
}
