using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class TransactionsFilterPage : FadePage
{
    public TransactionsFilterPage(TransactionsFilterViewModel viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so markup bindings resolve against this view model.
        BindingContext = viewModel;
    }
}
