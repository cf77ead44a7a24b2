/*
 * Receives JSON messages posted from page script and maps each Method name to an action on the
 * activity. webViewLoaded sets the flag that HybridWebViewClient checks before sending user data.
 * closeButton and inactivityTimeOut broadcast a local intent whose action is the package name,
 * which the SYTANIX receiver turns into an error callback, and then close the activity. phoneCall
 * opens the dialer.
 */
using System;
using Android.App;
using Android.Content;
using Android.Webkit;
using AndroidX.LocalBroadcastManager.Content;
using Java.Interop;
using Newtonsoft.Json;
using ZENMETO.Models;

namespace ZENMETO.Platforms.Android
{
    public class JavaScriptInterface : Java.Lang.Object
    {
        private WebViewActivity mActivity;

        public JavaScriptInterface(WebViewActivity _activity)
        {
            mActivity = _activity;
        }

        /// <summary>
        /// Together these expose the method to page script under the name invokeAction.
        /// </summary>
        [JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string data)
        {
            WebViewDataModel? userInfo = JsonConvert.DeserializeObject<WebViewDataModel>(data);
            // A null deserialization result or an unknown Method matches no case, so nothing
            // happens.
            switch (userInfo?.Method)
            {
                case "webViewLoaded":
                    mActivity.webViewLoaded = true;
                    break;

                case "backButton":
                    mActivity.Finish();
                    break;

                case "closeButton":
                    Intent responseAction = new Intent(Application.Context.PackageName);
                    responseAction.PutExtra("status", "error");
                    responseAction.PutExtra("type", "close_button");
                    responseAction.PutExtra("message", "Close Button");
                    LocalBroadcastManager.GetInstance(mActivity).SendBroadcast(responseAction);
                    mActivity.Finish();
                    break;

                case "inactivityTimeOut":
                    Intent timeoutAction = new Intent(Application.Context.PackageName);
                    timeoutAction.PutExtra("status", "error");
                    timeoutAction.PutExtra("type", "inactivity_timeout");
                    timeoutAction.PutExtra("message", "Inactivity Timeout");
                    LocalBroadcastManager.GetInstance(mActivity).SendBroadcast(timeoutAction);
                    mActivity.Finish();
                    break;

                case "phoneCall":
                    // The number from Data gets a "+1" prefix. NewTask is needed because the
                    // dialer is started from the application context, not from an activity.
                    var uri = global::Android.Net.Uri.Parse("tel:+1" + userInfo.Data?.ToString());
                    Intent intent = new global::Android.Content.Intent(Intent.ActionDial, uri);
                    intent.AddFlags(ActivityFlags.NewTask);
                    Application.Context.StartActivity(intent);
                    break;
            }
        }
    }
}
