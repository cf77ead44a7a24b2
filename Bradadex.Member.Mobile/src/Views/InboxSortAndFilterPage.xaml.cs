/*
 * Hosts the inbox sort-and-filter screen and passes its sort-by-date change on to the view model's
 * command.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class InboxSortAndFilterPage : FadePage
{
    public InboxSortAndFilterPage(InboxSortAndFilterViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    /// <summary>
    /// If BindingContext is not an InboxSortAndFilterViewModel, the ?. makes this do nothing; the
    /// command always gets a null parameter.
    /// </summary>
    private void OnSortByDateChanged(object sender, EventArgs e) => (BindingContext as InboxSortAndFilterViewModel)?.SortByDateChangedCommand.Execute(null);
}
