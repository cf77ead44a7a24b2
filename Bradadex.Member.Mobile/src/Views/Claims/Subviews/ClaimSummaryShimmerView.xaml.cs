/*
 * Code-behind for a MAUI content view whose layout is declared in XAML and compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Bradadex.Member.Mobile.Views.Claims.Subviews;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ClaimSummaryShimmerView : ContentView
{
	public ClaimSummaryShimmerView()
	{
		// Builds the elements declared in XAML, so they exist only after this call.
		InitializeComponent();
	}
}
