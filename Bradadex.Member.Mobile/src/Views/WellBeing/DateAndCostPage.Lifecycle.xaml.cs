/*
 * When the page appears, it routes the Shell back button to the view model's back command, then
 * runs the base appearing logic.
 */
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class DateAndCostPage : FadePage
{
    private DateAndCostPage dateAndCostPage;
    private BradadexEntry PurchaseDateEntry;

    #region OVERRIDES

    protected override void OnAppearing()
    {
        // If the binding context is another type or the command is null, the page's existing back
        // button behavior is left unchanged.
        if (this.BindingContext is DateAndCostViewModel viewModel && viewModel.BackCommand is not null)
        {
            Shell.SetBackButtonBehavior(this, new BackButtonBehavior
            {
                Command = viewModel.BackCommand
            });
        }

        base.OnAppearing();
    }

    #endregion
}
