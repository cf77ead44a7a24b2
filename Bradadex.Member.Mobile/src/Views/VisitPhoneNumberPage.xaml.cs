/*
 * Shows a phone number page bound to the view model passed in, and removes focus from the phone
 * entry when the page grid is tapped.
 */
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class VisitPhoneNumberPage : FadePage
{
    public VisitPhoneNumberPage(VisitPhoneNumberViewModel viewModel)
    {
        InitializeComponent();
        // Bindings on this page resolve against this view model.
        BindingContext = viewModel;
    }

    private void Grid_Tapped(object sender, TappedEventArgs e)
    {
        PhoneNumberEntry.UnFocusInputField();
    }
}
