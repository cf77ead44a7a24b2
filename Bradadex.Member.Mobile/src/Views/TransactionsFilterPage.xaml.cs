/*
 * Types the binding context as the view model; any other context reads as null.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class TransactionsFilterPage : FadePage
{
    public TransactionsFilterViewModel ViewModel
    {
        get => BindingContext as TransactionsFilterViewModel;
        set => BindingContext = value;
    }
}
