/*
 * A .NET MAUI content view that builds its layout when constructed.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Views.Kickout
{
    public partial class NoNetworkErrorView : global::Microsoft.Maui.Controls.ContentView
    {
        public NoNetworkErrorView()
        {
            // Must run before any code uses the view's elements.
            InitializeComponent();
        }
    }
}
