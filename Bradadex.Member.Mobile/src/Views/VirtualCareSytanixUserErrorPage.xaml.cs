/*
 * Builds the Sytanix user error page from XAML and binds the injected view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class VirtualCareSytanixUserErrorPage : FadePage
{
    public VirtualCareSytanixUserErrorPage(VirtualCareSytanixUserErrorViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
