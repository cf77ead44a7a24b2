/*
 * Code-behind for another XAML-compiled CommonShimmerView subclass with no logic of its own.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace Bradadex.Member.Mobile.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ShimmerView : CommonShimmerView
{
    public ShimmerView()
	{
		// Builds the elements declared in its XAML.
		InitializeComponent();
	}
}
