/*
 * Backs a vertical stack layout whose child elements are declared in XAML.
 */
#nullable disable
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Views.Claims.Subviews;

public partial class ServiceDetailsView : VerticalStackLayout
{
	public ServiceDetailsView()
	{
		// Loads the XAML-declared children; without this call the layout stays empty.
		InitializeComponent();
	}
}
