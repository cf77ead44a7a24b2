/*
 * Shows the well-being reimbursements screen, bound to the view model passed to its constructor.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class WellBeingReimbursementsPage : FadePage
{
	public WellBeingReimbursementsPage(WellBeingReimbursementsViewModel viewModel)
	{
		InitializeComponent();
        // XAML bindings on this page resolve against this view model.
        BindingContext = viewModel;
    }
}
