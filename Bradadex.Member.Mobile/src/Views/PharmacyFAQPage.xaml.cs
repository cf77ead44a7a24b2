/*
 * Page that builds its XAML layout, then binds the supplied view model as its data context.
 */
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views;

namespace Bradadex.Member.Mobile.Views;

public partial class PharmacyFAQPage : FadePage
{
    public PharmacyFAQPage(PharmacyFAQViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
