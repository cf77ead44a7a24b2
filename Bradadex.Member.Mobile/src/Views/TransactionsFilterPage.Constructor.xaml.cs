/*
 * Builds the transactions filter page from a view model, loading its XAML before assigning
 * ViewModel.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class TransactionsFilterPage : FadePage
{
    public TransactionsFilterPage(TransactionsFilterViewModel vm) : base(vm)
    {
        InitializeComponent();

        ViewModel = vm;
    }
}
