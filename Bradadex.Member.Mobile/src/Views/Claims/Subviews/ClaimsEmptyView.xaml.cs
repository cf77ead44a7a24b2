/*
 * Code-behind for a .NET MAUI view whose layout comes from XAML.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Views.Claims.Subviews;

public partial class ClaimsEmptyView : ContentView
{
    public ClaimsEmptyView()
    {
        // Builds the XAML-defined content; without it the view renders empty.
        InitializeComponent();
    }
}
