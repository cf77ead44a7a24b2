/*
 * Builds the page's XAML-defined content and binds it to the supplied view model.
 */
namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class SignaturePage : FadePage
{
	public SignaturePage(Bradadex.Member.Mobile.ViewModels.SignatureViewModel viewModel)
	{
		InitializeComponent();

		BindingContext = viewModel;
	}
}
