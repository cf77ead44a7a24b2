/*
 * Receives its view model by injection and binds it after building the XAML.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class FindDentistPage : FadePage
{
    public FindDentistPage(FindDentistViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
