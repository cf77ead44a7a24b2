/*
 * Full-screen ID card page that takes its injected view model as binding context and shows it with
 * a fade.
 */
using Bradadex.Member.Mobile.ViewModels.IdCard;
using Bradadex.Member.Mobile.Views;

namespace Bradadex.Member.Mobile.Views.IdCard;

public partial class IdCardFullScreenPage : FadePage
{
	private IdCardFullScreenViewModel ViewModel => BindingContext as IdCardFullScreenViewModel;

    public IdCardFullScreenPage(IdCardFullScreenViewModel viewModel)
	{
        // Assigned before InitializeComponent so the XAML bindings already find the view model
        // when they are created.
        BindingContext = viewModel;
		InitializeComponent();
	}
}
