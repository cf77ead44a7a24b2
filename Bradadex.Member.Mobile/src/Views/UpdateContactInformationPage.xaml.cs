/*
 * Builds the page's XAML-defined layout, then binds it to the view model passed to the
 * constructor.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class UpdateContactInformationPage : FadePage
{
    public UpdateContactInformationPage(UpdateContactInformationViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
