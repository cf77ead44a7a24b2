/*
 * Creates the page's XAML-defined controls, then binds them to the view model passed in.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class PreventiveCareRemindersPage : FadePage
{
	public PreventiveCareRemindersPage(PreventiveCareRemindersViewModel viewModel)
	{
		InitializeComponent();

		BindingContext = viewModel;
	}
}
