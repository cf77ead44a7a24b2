/*
 * Page whose layout binds to a view model passed in through its constructor.
 */
using Bradadex.Member.Mobile.ViewModels.Profile;

namespace Bradadex.Member.Mobile.Views.Profile;

public partial class UpdateAddressV2Page : FadePage
{
    public UpdateAddressV2Page(UpdateAddressV2PageViewModel viewModel)
    {
        InitializeComponent();
        // XAML bindings without their own source resolve against this view model.
        BindingContext = viewModel;
    }
}
