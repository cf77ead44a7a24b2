/*
 * Shows the email-update screen by building its XAML layout and binding it to the injected view
 * model.
 */
using Bradadex.Member.Mobile.ViewModels.Profile;

namespace Bradadex.Member.Mobile.Views;

public partial class UpdateEmailPage : FadePage
{
    /// <summary>
    /// Returns null whenever the binding context holds anything other than an UpdateEmailViewModel.
    /// </summary>
    public UpdateEmailViewModel? ViewModel => BindingContext as UpdateEmailViewModel;
    public UpdateEmailPage(UpdateEmailViewModel viewModel)
	{
		InitializeComponent();
        BindingContext = viewModel;
    }
}
