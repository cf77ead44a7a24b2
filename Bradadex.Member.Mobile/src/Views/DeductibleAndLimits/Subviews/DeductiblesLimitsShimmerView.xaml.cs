/*
 * Content view whose whole layout is declared in its XAML.
 */
using Microsoft.Maui.Controls;
namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews
{
	public partial class DeductiblesLimitsShimmerView : ContentView
	{
		public DeductiblesLimitsShimmerView()
		{
			// Builds the child elements declared in the paired XAML markup.
			InitializeComponent();
		}
	}
}
