/*
 * Code-behind for a XAML-compiled control derived from CommonShimmerView; it adds no logic of its
 * own.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace Bradadex.Member.Mobile.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LightShimmerView : CommonShimmerView
{
    public LightShimmerView()
	{
		// Loads the paired XAML markup into this instance.
		InitializeComponent();
	}
}
