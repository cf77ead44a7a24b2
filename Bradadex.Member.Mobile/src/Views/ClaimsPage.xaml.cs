/*
 * Sets the injected claims view model as the context before InitializeComponent builds the page.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class ClaimsPage : FadePage
{
    public ClaimsPage(ClaimsViewModel viewModel)
    {
        BindingContext = viewModel;

        InitializeComponent();
    }
}
