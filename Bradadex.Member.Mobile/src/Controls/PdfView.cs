/*
 * A WebView that adds a one-way bindable FilePath string, null by default, which PdfViewHandler
 * turns into the page Source.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Controls
{
    public class PdfView : WebView
    {
        public static readonly BindableProperty FilePathProperty =
            BindableProperty.Create(nameof(FilePath), typeof(string), typeof(PdfView), null, BindingMode.OneWay);

        public string FilePath
        {
            get { return (string)GetValue(FilePathProperty); }
            set { SetValue(FilePathProperty, value); }
        }
    }
}
