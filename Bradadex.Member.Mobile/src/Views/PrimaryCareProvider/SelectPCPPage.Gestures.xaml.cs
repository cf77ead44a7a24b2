/*
 * Code-behind for the primary care provider selection page that turns taps and focus changes into
 * calls on the bound view model's commands. Each handler gets the view model by casting
 * BindingContext, so a context of another type throws InvalidCastException. The null-conditional
 * calls skip any command that is null.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;

using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class SelectPCPPage : FadePage, IRecipient<PCPSearchViewMessage>
{
    private SelectPCPViewModel ViewModel => (SelectPCPViewModel)BindingContext;

    public SelectPCPPage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Focus on the mile-radius picker sends true, while an outside tap or loss of focus sends
    /// false.
    /// </summary>
    private void UIElement_OnTap(object? sender, EventArgs e) => ViewModel.MileRadiusDropDownFocusChangedCommand?.Execute(false);
    private void Picker_OnFocused(object? sender, FocusEventArgs e) => ViewModel.MileRadiusDropDownFocusChangedCommand?.Execute(true);
    private void Picker_OnUnfocused(object? sender, FocusEventArgs e) => ViewModel.MileRadiusDropDownFocusChangedCommand?.Execute(false);

    private void BackArrow_OnTapped(object? sender, TappedEventArgs e)
    {
        ViewModel.CancelSearchCommand?.Execute(null);
    }

    private void SearchSelector_OnTapped(object? sender, TappedEventArgs e)
    {
        ViewModel.SearchCommand?.Execute(null);
    }

    /// <summary>
    /// FilterCommand runs only when avail is true, meaning FilterCount was above zero. Otherwise
    /// the user sees an alert saying there is nothing to filter. Because the handler is async void,
    /// exceptions from either await are not returned to the caller.
    /// </summary>
    private async void Filter_OnTapped(object? sender, TappedEventArgs e)
    {
        bool avail = false;
        Device.BeginInvokeOnMainThread(() => { avail = ViewModel.FilterCount > 0; });
        if (avail)
        {
            await ViewModel.FilterCommand.ExecuteAsync(null);
        }
        else
        {
            await Application.Current.MainPage.DisplayAlert("Nothing to filter", "There are no filters to apply. Please make sure your string matches the desired search query.", "OK");
        }
    }
}
