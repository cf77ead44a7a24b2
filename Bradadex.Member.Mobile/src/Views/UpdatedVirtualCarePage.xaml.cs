/*
 * Builds the page's markup, then binds it to the supplied view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class UpdatedVirtualCarePage
{
    public UpdatedVirtualCarePage(VirtualCareViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
