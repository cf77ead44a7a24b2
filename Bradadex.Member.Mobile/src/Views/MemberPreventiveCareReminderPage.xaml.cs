/*
 * Shows the preventive care reminder page, with the injected view model as its binding source.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class MemberPreventiveCareReminderPage : FadePage
{
	public MemberPreventiveCareReminderPage(MemberPreventiveCareReminderViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
