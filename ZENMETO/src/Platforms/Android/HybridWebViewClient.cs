/*
 * Drives an Android web view through a sign-in flow and back into the hosting WebViewActivity.
 * Each title change injects script, and for one fixed title the page URL is scanned for an
 * authorization code. ApiService exchanges that code for an ID token and then for user details,
 * and the result is either serialized to JSON and pushed into the page or reported through
 * HandleResponse. The retry counters RetryCount, InvalidClientRetry and APIRetryCount live on the
 * activity and are decremented here; each reload retry loads the start URL again. File uploads
 * launch a chooser whose result returns to the activity through _mUploadMessage and
 * mCapturedImageURI.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Webkit;
using AndroidX.Core.Content;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Newtonsoft.Json;
using ZENMETO.Models;
using ZENMETO.Services;
using Action = System.Action;

namespace ZENMETO.Platforms.Android
{
    /// <summary>
    /// Extends WebChromeClient rather than a plain web view client, so it sees page titles,
    /// permission prompts and file chooser requests.
    /// </summary>
    public class HybridWebViewClient : WebChromeClient
    {
        private readonly string _javascript;

        /// <summary>
        /// Request code handed to StartActivityForResult, so the activity can recognise the
        /// chooser's result when it comes back.
        /// </summary>
        private static readonly int FILECHOOSER_RESULTCODE = 2888;

        private Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback;

        private WebViewActivity vcActivity;

        private string RedirectUrl;

        private string WebViewSource;

        /// <summary>
        /// Set only once GetUserDetails has retried; after that, an invalid_client token error
        /// reloads the page instead of giving the generic error.
        /// </summary>
        private bool isRetry = false;

        ApiService apiService = new ApiService();

        public HybridWebViewClient(WebViewActivity context, string webViewSource, string redirectUrl, string javascript, Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback)
        {
            vcActivity = context;
            _javascript = javascript;
            this.callback = callback;
            RedirectUrl = redirectUrl;
            WebViewSource = webViewSource;
        }

        public override void OnReceivedTitle(WebView? view, string? title)
        {
            // Script is injected on every title change, before the title check, so every page that
            // reports a title receives it.
            view?.EvaluateJavascript(_javascript, null);
            if (title == "Integrated Bradeno")
            {
                // The code exchange is started but not awaited, so this callback returns while the
                // network calls run.
                GetAuthToken(view?.Url ?? "");
            }

            base.OnReceivedTitle(view, title);
        }

        public override void OnPermissionRequest(PermissionRequest? request)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                // Resources are granted only when the origin's host equals, ignoring case, the
                // host of the start URL or of the redirect URL. An empty or missing origin host is
                // always denied.
                var originHost = request?.Origin?.Host;
                var sourceHost = global::Android.Net.Uri.Parse(WebViewSource ?? "")?.Host;
                var redirectHost = global::Android.Net.Uri.Parse(RedirectUrl ?? "")?.Host;
                if (!string.IsNullOrEmpty(originHost) &&
                    (string.Equals(originHost, sourceHost, StringComparison.OrdinalIgnoreCase) ||
                     string.Equals(originHost, redirectHost, StringComparison.OrdinalIgnoreCase)))
                {
                    request?.Grant(request.GetResources());
                }
                else
                {
                    request?.Deny();
                }
            }
        }

        /// <summary>
        /// Exported under this exact Java name so Java-side callers can reach it; it only forwards
        /// the arguments to the callback given at construction.
        /// </summary>
        [Export]
        public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
        {
            callback(uploadMsg, acceptType, capture);
        }


        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            // The callback is stored on the activity before launching, so the activity can answer
            // it when the chooser returns. True is returned even when an exception is caught and
            // logged.
            try
            {
                var contentType = GetContentType(fileChooserParams?.GetAcceptTypes());
                vcActivity._mUploadMessage = filePathCallback;

                var imageStorageDir = new File(vcActivity.FilesDir.Path);
                if (!imageStorageDir.Exists())
                {
                    imageStorageDir.Mkdirs();
                }

                // Name is the current thread time in milliseconds plus .jpg for images, otherwise
                // .mp4, e.g. 48213.jpg. An empty content type (no accept types) takes the video
                // branch here and below.
                var file = new File(imageStorageDir, SystemClock.CurrentThreadTimeMillis().ToString() + (contentType == "image" ? ".jpg" : ".mp4"));

                var captureIntent = new Intent(contentType == "image"
                    ? MediaStore.ActionImageCapture : MediaStore.ActionVideoCapture);

                // The authority is the package name plus ".fileprovider"; if no provider with that
                // authority is declared, GetUriForFile throws and the catch below handles it.
                vcActivity.mCapturedImageURI = FileProvider.GetUriForFile(Application.Context, Application.Context.PackageName + ".fileprovider", file);
                captureIntent.PutExtra(MediaStore.ExtraOutput, vcActivity.mCapturedImageURI);

                // Lets the camera app write the capture into the content URI and read it back.
                captureIntent.AddFlags(ActivityFlags.GrantWriteUriPermission);
                captureIntent.AddFlags(ActivityFlags.GrantReadUriPermission);

                var i = new Intent(Intent.ActionGetContent);
                i.AddCategory(Intent.CategoryOpenable);
                if (contentType == "image")
                    i.SetType("image/*");
                else
                    i.SetType("video/*");

                var chooser = Intent.CreateChooser(i, (contentType != "image" ? "Video" : "Photo"));
                // The camera intent is offered as an extra option beside the content picker, so
                // the user can either pick an existing file or capture a new one.
                chooser?.PutExtra(Intent.ExtraInitialIntents, new[] { captureIntent });
                vcActivity.StartActivityForResult(chooser, FILECHOOSER_RESULTCODE);
                return true;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.ToString());
                return true;
            }
        }

        /// <summary>
        /// Each accept type overwrites the result, so the last entry decides, and entries that
        /// mention neither word count as image. For example, ["video/mp4", "image/png"] gives
        /// "image". A null or empty array returns "".
        /// </summary>
        private static string GetContentType(string[]? mimeTypes)
        {
            var contentType = "";
            if (mimeTypes != null && mimeTypes.Length > 0)
            {
                foreach (var mimeType in mimeTypes)
                {
                    if (mimeType.Contains("image"))
                    {
                        contentType = "image";
                    }
                    else if (mimeType.Contains("video"))
                    {
                        contentType = "video";
                    }
                    else
                    {
                        contentType = "image";
                    }
                }
            }

            return contentType;
        }

        private static readonly char[] separator = new[] { '&', '?' };

        public static Dictionary<string, string> ParseQueryString(string requestQueryString)
        {
            var rawParams = requestQueryString.Split(separator);
            var parameters = new Dictionary<string, string>();
            foreach (var p in rawParams)
            {
                if (string.IsNullOrEmpty(p)) continue;
                var idx = p.IndexOf('=');
                if (idx >= 0)
                    parameters[p[..idx]] = p[(idx + 1)..];
            }

            return parameters;
        }


        private async Task GetAuthToken(string redirectUrl)
        {
            try
            {
                var queryStrings = ParseQueryString(redirectUrl);
                string code = "";
                if (queryStrings.TryGetValue("code", out string value))
                {
                    code = value;
                }

                // A code in the URL is reported as login success before the token exchange is
                // attempted.
                if (code != "")
                {
                    vcActivity?.HandleResponse("success", "", "Login Success");
                    CognitoTokenModel userDetails = new CognitoTokenModel();
                    userDetails = await apiService.GetCognitoToken(code, RedirectUrl);
                    if (userDetails.Success)
                    {
                        await GetUserDetails(userDetails.IdToken);
                    }
                    else
                    {
                        // Reloading is tried only after a user-details retry and an invalid_client
                        // error, and only while InvalidClientRetry stays positive; otherwise it
                        // reports eligibility failure. Every other token error reports the generic
                        // error.
                        if (isRetry && userDetails.Error.Contains("invalid_client"))
                        {
                            if (vcActivity?.InvalidClientRetry > 0)
                            {
                                vcActivity.InvalidClientRetry--;
                                vcActivity?.webView?.LoadUrl(WebViewSource);
                            }
                            else
                            {
                                vcActivity?.HandleResponse("error", "user", AppConstants.ELIGIBILITY_FAILED_MESSAGE, true);
                            }
                        }
                        else
                        {
                            vcActivity?.HandleResponse("error", "sytanix", AppConstants.ERROR_MESSAGE, true);
                        }
                    }
                }
                else
                {
                    // With no code in the URL, the start page is reloaded while RetryCount is
                    // positive; once RetryCount is used up, the generic error is reported.
                    if (vcActivity.RetryCount > 0)
                    {
                        vcActivity.RetryCount--;
                        vcActivity?.webView?.LoadUrl(WebViewSource);
                    }
                    else
                    {
                        vcActivity.HandleResponse("error", "sytanix", AppConstants.ERROR_MESSAGE, true);
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
                // Any exception in the exchange, including one from GetUserDetails, ends in the
                // generic error response.
                vcActivity.HandleResponse("error", "sytanix", AppConstants.ERROR_MESSAGE, true);
            }
        }

        private async Task GetUserDetails(string cognitoIdToken)
        {
            // The ID token from the exchange authorizes the details call for the activity's MpId.
            UserModel user = await apiService.GetUserDetails(cognitoIdToken, vcActivity?.MpId);
            if (user.Success)
            {
                // On success the model is enriched with activity values, the inactivity limit and
                // the status bar height, then serialized for the page.
                vcActivity?.HandleResponse("success", "", "Eligibility Verified");
                vcActivity?.progress?.Dismiss();
                user.MPIid = vcActivity?.MpId;
                user.Mobile = vcActivity?.Phone;
                user.Email = vcActivity?.Email;
                user.inactivityTime = AppConstants.INACTIVITY_TIME;
                user.StatusBarHeight = WebViewActivity.GetStatusBarHeight();
                string jsonData = JsonConvert.SerializeObject(user);
                // webViewLoaded is set when the page sends its webViewLoaded message through
                // JavaScriptInterface. If it has not been set yet, the data is sent once after
                // 2000 ms without checking again.
                if (vcActivity?.webViewLoaded == true)
                {
                    vcActivity.SendDataToWebView(jsonData);
                }
                else
                {
                    new Handler().PostDelayed(() =>
                    {
                        vcActivity?.SendDataToWebView(jsonData);
                    }, 2000);
                }
            }
            else
            {
                if (vcActivity?.APIRetryCount > 0)
                {
                    // Each failure uses one APIRetryCount and calls again right away with the same
                    // token; at zero it reports eligibility failure.
                    isRetry = true;
                    vcActivity.APIRetryCount--;
                    System.Console.WriteLine("Retry " + (10 - vcActivity.APIRetryCount));
                    await GetUserDetails(cognitoIdToken);
                }
                else
                {
                    vcActivity?.HandleResponse("error", "user", AppConstants.ELIGIBILITY_FAILED_MESSAGE, true);
                }
            }
        }
    }
}
