/*
 * Code-behind for a MAUI content view whose layout comes from XAML.
 */
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views
{
    public partial class InboxView : ContentView
    {
        public InboxView()
        {
            // Builds the XAML-declared elements, so this must run before they are used.
            InitializeComponent();
        }
    }
}
