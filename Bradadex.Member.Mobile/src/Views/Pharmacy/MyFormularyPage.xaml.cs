/*
 * Builds a XAML page whose bindings use a view model supplied by its caller.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.Pharmacy;

public partial class MyFormularyPage : FadePage
{
    public MyFormularyPage(MyFormularyViewModel viewModel)
	{
		// Assigned before the XAML loads, so its bindings start with this view model.
		BindingContext = viewModel;
		InitializeComponent();
	}
}
