#if ANDROID
using Android.Webkit;
#endif
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using System.Net;
using WebView = Microsoft.Maui.Controls.WebView;

namespace Bradadex.Member.Mobile.Controls
{
    public class PdfViewHandler : WebViewHandler
    {
        public static IPropertyMapper<PdfView, PdfViewHandler> PropertyMapper = new PropertyMapper<PdfView, PdfViewHandler>
        {
            [nameof(PdfView.FilePath)] = MapFilePath
        };

        private const string PDFJS_ROOT_PATH = "file:///android_asset/pdfjs/web/viewer.html?file=file:///";

        public PdfViewHandler() : base(PropertyMapper)
        {
        }

#if ANDROID
        protected override void ConnectHandler(global::Android.Webkit.WebView platformView)
        {
            base.ConnectHandler(platformView);
            // The bundled viewer is script-driven and loads the PDF from a file URL, so both
            // script and file-URL access are needed.
            platformView.Settings.JavaScriptEnabled = true;
            platformView.Settings.AllowFileAccess = true;
            platformView.Settings.AllowFileAccessFromFileURLs = true;
            platformView.Settings.AllowUniversalAccessFromFileURLs = false;
        }
#endif

        public static void MapFilePath(PdfViewHandler handler, PdfView pdfView)
        {
            // Null, empty or whitespace paths leave the previous Source in place rather than
            // clearing it.
            if (!string.IsNullOrWhiteSpace(pdfView.FilePath))
            {
                // UrlEncode escapes slashes and spaces (as "+") so the path survives as one query
                // value, e.g. "a b/c.pdf" becomes "a+b%2Fc.pdf".
                pdfView.Source = PDFJS_ROOT_PATH + WebUtility.UrlEncode(pdfView.FilePath);
            }

        }


    }
}
