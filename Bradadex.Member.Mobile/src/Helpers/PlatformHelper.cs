/*
 * Clears the Android WebView's cache, all cookies and web storage for a MAUI WebView, running the
 * platform calls on the main thread. If the control has no Android handler yet, nothing is cleared
 * and the task simply completes.
 */
using System.Threading.Tasks;
using Android.Webkit;
using CookieManager = Android.Webkit.CookieManager;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.ApplicationModel;

namespace Bradadex.Member.Mobile.Helpers;

public static class PlatformHelper
{
    public static async Task ClearWebViewCache(Microsoft.Maui.Controls.WebView webView)
    {
        if (webView.Handler is WebViewHandler webViewHandler &&
            webViewHandler.PlatformView is global::Android.Webkit.WebView androidWebView)
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                // Clear WebView cache
                androidWebView.ClearCache(true);

                // Remove cookies
                CookieManager.Instance?.RemoveAllCookies(null);
                // CookieManager and WebStorage are process-wide instances, so this clears cookies
                // and storage for every WebView in the app, not just this one; Flush writes the
                // cookie store's state to persistent storage.
                CookieManager.Instance?.Flush();

                // Clear local storage
                WebStorage.Instance?.DeleteAllData();
            });
        }
        else
        {
            await Task.CompletedTask;
        }
    }

}
