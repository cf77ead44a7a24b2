/*
 * Builds the reimbursement request page from its XAML and binds it to the view model passed in.
 */
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Resources.Strings.WellBeing;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class RequestReimbursementPage : FadePage
{
    public RequestReimbursementPage(RequestReimbursementViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model.
        BindingContext = viewModel;
    }
}
