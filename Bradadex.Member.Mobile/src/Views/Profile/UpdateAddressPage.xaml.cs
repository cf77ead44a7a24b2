/*
 * Builds the address-update page from its markup and binds it to the given view model.
 */
using Bradadex.Member.Mobile.ViewModels.Profile;

#nullable enable

#pragma warning disable CA1416 // This call site is reachable on all platforms. 'UpdateAddressPage.UpdateAddressPage(UpdateAddressPageViewModel)' is unsupported on: 'tvos'
namespace Bradadex.Member.Mobile.Views.Profile;

public partial class UpdateAddressPage : FadePage
{
    public UpdateAddressPage(UpdateAddressPageViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the markup resolve against this view model, which child elements
        // inherit as their binding context.
        this.BindingContext = viewModel;
    }
}
#pragma warning restore CA1416
