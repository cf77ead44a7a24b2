/*
 * Onboarding page bound to its view model; it swallows the hardware back button and switches the
 * continue button's label to a save-and-continue text once the combo box loses focus.
 */
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class OnboardingPageOne : BaseOnboardingPage
{
    public OnboardingViewModelOne? ViewModel => BindingContext as OnboardingViewModelOne;
    public OnboardingPageOne(OnboardingViewModelOne viewModel): base(viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
    }
    /// <summary>
    /// Returning true marks the back press as handled, so it does not navigate.
    /// </summary>
    protected override bool OnBackButtonPressed() => true;
    private void ComboBox_Focused(object sender, FocusEventArgs e)
    {
        // Only acts on losing focus, and skips if the binding context is not this view model.
        if (!e.IsFocused && ViewModel is not null)
            ViewModel.ContinueButtonText = new LocalizedString("Onboarding_Button_SaveAndContinue");
    }
}
