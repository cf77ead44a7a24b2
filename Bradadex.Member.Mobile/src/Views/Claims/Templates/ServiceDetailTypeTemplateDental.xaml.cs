/*
 * Code-behind for a MAUI content view whose layout is declared in XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Bradadex.Member.Mobile.Views.Claims.Templates
{
    public partial class ServiceDetailTypeTemplateDental : ContentView
    {
        public ServiceDetailTypeTemplateDental()
        {
            // Builds the XAML-declared controls; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
