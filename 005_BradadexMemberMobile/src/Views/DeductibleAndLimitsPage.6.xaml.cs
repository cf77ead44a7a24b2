using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

namespace Bradadex.Member.Mobile.Views;

public partial class DeductibleAndLimitsPage : FadePage
{
	private static readonly DataTemplate ShimmerTemplate = new DataTemplate(() => new DeductiblesLimitsShimmerView());

	public DeductibleAndLimitsPage(DeductibleAndLimitsViewModel viewModel)
	{
		InitializeComponent();
		// Set after InitializeComponent so the XAML-built elements inherit this view model.
		BindingContext = viewModel;
	}

}
