/*
 * Builds the Sytanix error page from XAML and binds the injected view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class VirtualCareSytanixErrorPage : FadePage
{
    public VirtualCareSytanixErrorPage(VirtualCareSytanixErrorViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
