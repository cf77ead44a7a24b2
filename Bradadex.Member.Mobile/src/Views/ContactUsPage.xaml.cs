/*
 * Builds the contact page from XAML, then binds the injected view model as its context.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class ContactUsPage : FadePage
{
    public ContactUsPage(ContactUsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
