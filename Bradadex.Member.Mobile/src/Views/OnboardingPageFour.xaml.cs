/*
 * Onboarding page that passes its view model to the base page and binds to it.
 */
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.Views;

public partial class OnboardingPageFour : BaseOnboardingPage
{

	public OnboardingPageFour(OnboardingViewModelFour viewModel) : base(viewModel)
	{
		// The binding context is set before the XAML loads, so its bindings resolve against this
		// view model.
		BindingContext = viewModel;
		InitializeComponent();
	}
}
