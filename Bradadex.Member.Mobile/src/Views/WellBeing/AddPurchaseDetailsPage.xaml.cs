/*
 * Builds the page's markup-defined controls and binds them to a supplied view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class AddPurchaseDetailsPage
{
    public AddPurchaseDetailsPage(AddPurchaseDetailsViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in this page's markup resolve against this view model.
        BindingContext = viewModel;
    }
}
