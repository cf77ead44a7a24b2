/*
 * Shows the thank-you page, with the view model it is given set as the source of its bindings.
 */
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.WellBeing;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class ThankYouPage : FadePage
{
	public ThankYouPage(ThankYouViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
