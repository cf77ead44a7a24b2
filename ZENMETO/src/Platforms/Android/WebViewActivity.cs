/*
 * Android activity that hosts a full-screen WebView for the URL passed in its intent extras.
 * OnCreate reads the extras, asks for camera and microphone access, shows a loader dialog, then
 * builds and loads the WebView with a JavaScript bridge. File-chooser results come back through
 * OnActivityResult and are handed to the page's pending upload callback. SendDataToWebView pushes
 * strings into the page, and HandleResponse reports outcomes through a local broadcast and can
 * close the activity.
 */
using Android;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Java.Security;
using System;
using Android.Widget;
using Android.Graphics;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using ZENMETO.Models;
using Exception = Java.Lang.Exception;
using Object = Java.Lang.Object;
using String = Java.Lang.String;
using AndroidX.LocalBroadcastManager.Content;
using Uri = Android.Net.Uri;
using Android.Graphics.Pdf;

namespace ZENMETO.Platforms.Android
{
    [Activity(
        Label = "SytanixWebView")]
    public class WebViewActivity : Activity
    {
        private const string JavascriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";
        /// <summary>
        /// Request code that OnActivityResult uses to recognise a file-chooser result.
        /// </summary>
        private static readonly int FILE_CHOOSER_RESULT_CODE = 2888;
        /// <summary>
        /// Set by StartActivity and never cleared in this class, so it is invoked for every later
        /// activity result, not only the one it was set for.
        /// </summary>
        private Action<int, Result, Intent> _resultCallbackValue;
        public IValueCallback _mUploadMessage;
        public Uri mCapturedImageURI;
        private string WebViewSource;
        private string RedirectUrl;
        public string MpId;
        public string Phone;
        public string Email;
        public bool webViewLoaded;
        public int RetryCount = 5;
        public int APIRetryCount = 10;
        public int InvalidClientRetry = 5;
        public WebView webView;
        public Dialog progress;
        private static readonly int REQUEST_WRITE_EXTERNAL_STORAGE = 2;
        private static readonly int PERMISSION_ALL = 1;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);


            // A missing intent or extra becomes an empty string, so these fields never hold null.
            WebViewSource = Intent?.GetStringExtra("webViewSource") ?? "";
            RedirectUrl = Intent?.GetStringExtra("redirectUrl") ?? "";
            MpId = Intent?.GetStringExtra("mpiId") ?? "";
            Phone = Intent?.GetStringExtra("phone") ?? "";
            Email = Intent?.GetStringExtra("email") ?? "";

            // The permission request is asynchronous; its answer arrives later in
            // OnRequestPermissionsResult while setup continues.
            GetPermission();

            //Loader Code Start
            RelativeLayout relativeLayout = new(this);
            RelativeLayout.LayoutParams relativeLayoutParams = new(ViewGroup.LayoutParams.MatchParent,
                            ViewGroup.LayoutParams.MatchParent);
            relativeLayout.LayoutParameters = relativeLayoutParams;

            ProgressBar progressBar = new (this);

            LinearLayout.LayoutParams pbLayoutParams = new (ViewGroup.LayoutParams.WrapContent,
                            ViewGroup.LayoutParams.WrapContent);
            progressBar.LayoutParameters = pbLayoutParams;
            // Multiply blending tints the spinner drawable red.
            progressBar.IndeterminateDrawable.SetColorFilter(
                            Color.Red, PorterDuff.Mode.Multiply);

            RelativeLayout.LayoutParams rlParams = new (ViewGroup.LayoutParams.WrapContent,
                            ViewGroup.LayoutParams.WrapContent);
            rlParams.AddRule(LayoutRules.CenterInParent);
            relativeLayout.AddView(progressBar, rlParams);

            progress = new Dialog(this, -1);

            // Window features must be requested before SetContentView, so this comes first.
            progress.Window?.RequestFeature(WindowFeatures.NoTitle);
            progress.Window?.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            progress.SetContentView(relativeLayout);
            progress.Show();
            //Loader Code End

            RelativeLayout mainrelativeLayout = new(this);
            RelativeLayout.LayoutParams mainrelativeLayoutParams = new(ViewGroup.LayoutParams.MatchParent,
                            ViewGroup.LayoutParams.MatchParent);
            mainrelativeLayout.LayoutParameters = mainrelativeLayoutParams;

            webView = new WebView(this);
            webView.LayoutParameters = mainrelativeLayoutParams;
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.AllowContentAccess = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.AllowFileAccess = true;
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.UseWideViewPort = true;
            webView.Settings.LoadsImagesAutomatically = true;
            // An HTTPS page is not allowed to load any HTTP subresources.
            webView.Settings.MixedContentMode = MixedContentHandling.NeverAllow;
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.SetPluginState(WebSettings.PluginState.On);

            // Exposes the bridge object to page scripts as jsBridge, the name that
            // JavascriptFunction calls.
            webView.AddJavascriptInterface(new JavaScriptInterface(this), "jsBridge");


            // The chrome client receives the activity, the start and redirect URLs, and the bridge
            // function prefixed with "javascript: ".
            webView.SetWebChromeClient(new HybridWebViewClient(this, WebViewSource, RedirectUrl, "javascript: "+JavascriptFunction,
                    mUploadMessage: (uploadMsg, acceptType, capture) =>
                    {
                    }));

            // Setting a plain WebViewClient keeps link navigation inside this WebView instead of
            // handing it to an external browser.
            webView.SetWebViewClient(new WebViewClient());

            webView.LoadUrl(WebViewSource);
            mainrelativeLayout.AddView(webView);

            // ActionBar is null under themes without one, hence the null check.
            ActionBar?.Hide();
            SetContentView(mainrelativeLayout);

        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            // The stored callback runs before and independently of the file-chooser handling
            // below.
            _resultCallbackValue?.Invoke(requestCode, resultCode, intent);

            if (requestCode == FILE_CHOOSER_RESULT_CODE)
            {
                // No pending upload request means there is nothing to answer.
                if (null == _mUploadMessage)
                {
                    return;
                }

                try
                {
                    Object result = null;
                    if (resultCode != Result.Ok)
                    {
                        // On cancel or failure the page still gets an empty array, so its upload
                        // request is completed rather than left waiting.
                        _mUploadMessage.OnReceiveValue((Object)new Uri[] {});
                        _mUploadMessage = null;
                    }
                    else
                    {
                        // When the result intent carries no data URI, the URI in mCapturedImageURI
                        // is used instead; for example, if intent.Data is null, the page receives
                        // mCapturedImageURI.
                        result = intent == null || intent.Data == null ? mCapturedImageURI : intent.Data;

                        _mUploadMessage.OnReceiveValue((Object)new Uri[] { (Uri)result });
                        // Cleared after answering so the same callback is never answered twice.
                        _mUploadMessage = null;

                    }
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode == REQUEST_WRITE_EXTERNAL_STORAGE)
            {
                // An empty grantResults array is treated the same as a denial.
                if (grantResults.Length == 0 || grantResults[0] != Permission.Granted)
                {
                    Console.WriteLine("permission denied");
                }
            }

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Only one callback is held at a time, so a second call replaces the first.
        /// </summary>
        public void StartActivity(Intent intent, int requestCode, Action<int, Result, Intent> resultCallback)
        {
            _resultCallbackValue = resultCallback;
            StartActivityForResult(intent, requestCode);
        }


        protected override void OnDestroy()
        {
            // Dismiss loader if it's showing
            if (progress != null && progress.IsShowing)
            {
                progress.Dismiss();
            }
            base.OnDestroy();
        }

        public void SendDataToWebView(string data)
        {
            // Backslashes are escaped first so the backslashes added for quotes and newlines are
            // not doubled again. For example, a'b becomes a\'b, which gives
            // window.receiveData('a\'b'). Null input is sent as an empty string.
            string escaped = (data ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\n", "\\n").Replace("\r", "\\r");

            // If the WebView has not been created, nothing is sent.
            webView?.EvaluateJavascript("window.receiveData('" + escaped + "')", null);
        }

        public void HandleResponse(string status, string type, string message, bool closeWebview = false)
        {
            // The action is the app's package name, so only receivers registered for that action
            // get the status, type and message.
            var intent = new Intent(Application.Context.PackageName);
            intent.PutExtra("status", status);
            intent.PutExtra("type", type);
            intent.PutExtra("message", message);
            LocalBroadcastManager.GetInstance(this).SendBroadcast(intent);

            //Close the webview if closeWebview flag is true
            if (closeWebview)
            {
                // Dismiss loader if it's showing
                if (progress != null && progress.IsShowing)
                {
                    progress.Dismiss();
                }
                // The broadcast is sent before Finish, so listeners are notified even when the
                // activity closes.
                Finish();
            }


        }

        public void GetPermission()
        {
            // Runtime permission checks apply only from API 23 upward; on older versions this does
            // nothing.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                Permission checkPermissionResult = ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.Camera);
                Permission checkPermissionAudio = ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.RecordAudio);

                // If either permission is missing, both are requested together in one prompt.
                if (checkPermissionResult == Permission.Denied || checkPermissionAudio == Permission.Denied)
                {
                    //check permission camera and audio
                    ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.Camera, Manifest.Permission.RecordAudio }, PERMISSION_ALL);
                }
            }
        }
        /// <summary>
        /// Static and based on the application context, so it can be called without an activity
        /// instance. It returns the status bar height in pixels, or 0 when the system dimension
        /// cannot be found.
        /// </summary>
        public static int GetStatusBarHeight()
        {
            int result = 0;
            int resourceId = Application.Context.Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                result = Application.Context.Resources.GetDimensionPixelSize(resourceId);
            }

            return result;
        }
    }
}
