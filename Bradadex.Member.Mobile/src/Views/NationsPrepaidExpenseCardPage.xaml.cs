/*
 * Builds the page's XAML-declared layout, then binds it to the view model passed to the
 * constructor.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class NationsPrepaidExpenseCardPage : FadePage
{
    public NationsPrepaidExpenseCardPage(NationsPrepaidExpenseCardViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
