/*
 * Terms and conditions page whose XAML binds to a view model passed to its constructor.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class TermsAndConditionsPage : FadePage
{
    public TermsAndConditionsPage(TermsAndConditionsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
