/*
 * Builds the claims filter section of the page in code and binds each control to a
 * ClaimsFilterViewModel. The end-date entry passes its focus changes to view model commands. Its
 * underline turns red while the end date is invalid. Error labels and the member filter elements
 * show or hide with view model flags. The apply and reset buttons give way to a spinner while the
 * view model is busy. No binding names a source, so each one resolves against the inherited
 * BindingContext, which must be the filter view model. A static helper clears the focus flag on
 * every member filter item.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Converters;
using static Bradadex.Member.Mobile.Constants;
using Bradadex.Member.Mobile.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Page for filtering claims with underline input themes
/// </summary>
public partial class ClaimsFilterPage : FadePage
{
    /// <summary>
    /// Builds the date, member and action sections bound to the filter view model.
    /// </summary>
    private View CreateFilterLayout()
    {
        var endDateEntry = new Entry();
        // Each behavior turns one of the entry's events into a command call: Focused runs
        // FocusCommand and Unfocused runs UnFocusCommand.
        var focusBehavior = new EventToCommandBehavior { EventName = nameof(Entry.Focused) };
        focusBehavior.SetBinding(EventToCommandBehavior.CommandProperty, nameof(ClaimsFilterViewModel.FocusCommand));
        var unfocusBehavior = new EventToCommandBehavior { EventName = nameof(Entry.Unfocused) };
        unfocusBehavior.SetBinding(EventToCommandBehavior.CommandProperty, nameof(ClaimsFilterViewModel.UnFocusCommand));
        endDateEntry.Behaviors.Add(focusBehavior);
        endDateEntry.Behaviors.Add(unfocusBehavior);

        var endDateUnderline = new BoxView { HeightRequest = 1 };
        // The setter applies only while IsEndDateValid is false. When the value turns true, the
        // trigger removes the red, and the underline goes back to its default color.
        var endDateInvalidTrigger = new DataTrigger(typeof(BoxView))
        {
            Binding = BindingBase.Create(static (ClaimsFilterViewModel vm) => vm.IsEndDateValid),
            Value = false
        };
        endDateInvalidTrigger.Setters.Add(new Setter { Property = BoxView.ColorProperty, Value = Colors.Red });
        endDateUnderline.Triggers.Add(endDateInvalidTrigger);

        var dateErrorLabel = new Label();
        dateErrorLabel.SetBinding(IsVisibleProperty, static (ClaimsFilterViewModel vm) => vm.IsScreenWideDateError);
        // The path goes through the Value member, so the label shows the text held inside
        // DateErrorMessageFullPageWidth, not the property itself.
        dateErrorLabel.SetBinding(Label.TextProperty, $"{nameof(ClaimsFilterViewModel.DateErrorMessageFullPageWidth)}.Value");

        var memberHeader = new Label();
        memberHeader.SetBinding(IsVisibleProperty, static (ClaimsFilterViewModel vm) => vm.HasMemberFilters);

        var memberValidationLabel = new Label();
        // The inverted converter shows the warning only when AreMemberFiltersValid is false.
        memberValidationLabel.SetBinding(IsVisibleProperty, static (ClaimsFilterViewModel vm) => vm.AreMemberFiltersValid, converter: new InvertedBoolConverter());

        var memberSeparator = new BoxView { HeightRequest = 1 };
        // The header, the separator and the list all bind to HasMemberFilters, so the whole member
        // section appears or disappears as one.
        memberSeparator.SetBinding(IsVisibleProperty, static (ClaimsFilterViewModel vm) => vm.HasMemberFilters);

        var memberList = new CollectionView();
        memberList.SetBinding(ItemsView.ItemsSourceProperty, static (ClaimsFilterViewModel vm) => vm.MemberFilterItems);
        memberList.SetBinding(IsVisibleProperty, static (ClaimsFilterViewModel vm) => vm.HasMemberFilters);

        var applyButton = new Button();
        applyButton.SetBinding(Button.CommandProperty, nameof(ClaimsFilterViewModel.ApplyCommand));
        applyButton.SetBinding(IsEnabledProperty, static (ClaimsFilterViewModel vm) => vm.EnableApplyFilter);
        // Both buttons hide while IsBusy is true, and the indicator bound to the same flag runs in
        // their place.
        applyButton.SetBinding(IsVisibleProperty, static (ClaimsFilterViewModel vm) => vm.IsBusy, converter: new InvertedBoolConverter());

        var resetAllButton = new Button();
        resetAllButton.SetBinding(Button.CommandProperty, nameof(ClaimsFilterViewModel.ResetAllCommand));
        resetAllButton.SetBinding(IsVisibleProperty, static (ClaimsFilterViewModel vm) => vm.IsBusy, converter: new InvertedBoolConverter());

        var busyIndicator = new ActivityIndicator();
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, static (ClaimsFilterViewModel vm) => vm.IsBusy);

        // Children stack top to bottom in this order, which sets the order on screen.
        return new VerticalStackLayout
        {
            Children =
            {
                endDateEntry,
                endDateUnderline,
                dateErrorLabel,
                memberHeader,
                memberValidationLabel,
                memberSeparator,
                memberList,
                applyButton,
                resetAllButton,
                busyIndicator
            }
        };
    }

    /// <summary>
    /// Resets the focus status of all claim entries to false.
    /// </summary>
    private static void ResetClaimEntriesFocus(ClaimsFilterViewModel? viewModel)
    {
        // The early return covers both cases: a null view model and a null item collection.
        if (viewModel?.MemberFilterItems == null)
            return;
            
        foreach (var item in viewModel.MemberFilterItems)
        {
            // Every item is cleared, not only the one that last had focus.
            item.IsFocused = false;
        }
    }
}
