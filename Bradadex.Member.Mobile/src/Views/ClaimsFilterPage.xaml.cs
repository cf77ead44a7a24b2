/*
 * Connects the claims filter screen's controls to a ClaimsFilterViewModel entirely in code. The
 * screen has three drop-downs for sort order, claim type and date of service, start and end date
 * entries, and a list of member rows. The constructor first builds the named elements from XAML
 * and then binds each control property to a view-model member by name. Every binding path resolves
 * against the page's binding context. Selections and typed dates flow back through two-way
 * bindings, and user actions reach the view model through bound commands.
 */
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class ClaimsFilterPage : FadePage
{
    public ClaimsFilterPage()
    {
        // This call must come first because it creates MemberFilters, the drop-downs and the date
        // controls that the following calls bind to, and they are null until it runs.
        InitializeComponent();
        ApplyBindings();
        // Each member row's switch runs MemberToggledCommand (ClaimsFilterPage.MemberTemplate).
        BindableLayout.SetItemTemplate(MemberFilters, new DataTemplate(DynamicContentTemplate));
    }

    /// <summary>
    /// Binding paths use nameof, so renaming or removing a view-model member breaks the build
    /// instead of leaving a binding with a dead path.
    /// </summary>
    private void ApplyBindings()
    {
        this.SetBinding(BackCommandProperty, nameof(ClaimsFilterViewModel.BackCommand));

        SortByDropDown.SetBinding(DropDown.ItemsSourceProperty, nameof(ClaimsFilterViewModel.SortByOptions), BindingMode.TwoWay);
        // The binding is two-way, so the user's pick is written into SelectedFilterSortBy and a
        // value set by the view model shows as the selection; SortChangedCommand is bound
        // separately to act on the change.
        SortByDropDown.SetBinding(DropDown.SelectedItemProperty, nameof(ClaimsFilterViewModel.SelectedFilterSortBy), BindingMode.TwoWay);
        SortByDropDown.SetBinding(DropDown.SelectionChangedCommandProperty, nameof(ClaimsFilterViewModel.SortChangedCommand));
        // All three drop-downs share this focus command and the single IsLoading flag, so one
        // loading state covers every list.
        SortByDropDown.SetBinding(DropDown.FocusChangedCommandProperty, nameof(ClaimsFilterViewModel.DropDownFocusChangedCommand));
        SortByDropDown.SetBinding(DropDown.IsLoadingProperty, nameof(ClaimsFilterViewModel.IsLoading), BindingMode.TwoWay);

        ClaimTypeDropDown.SetBinding(DropDown.ItemsSourceProperty, nameof(ClaimsFilterViewModel.ClaimTypes), BindingMode.TwoWay);
        ClaimTypeDropDown.SetBinding(DropDown.SelectedItemProperty, nameof(ClaimsFilterViewModel.SelectedFilterClaimType), BindingMode.TwoWay);
        ClaimTypeDropDown.SetBinding(DropDown.SelectionChangedCommandProperty, nameof(ClaimsFilterViewModel.TypeFilterChangedCommand));
        ClaimTypeDropDown.SetBinding(DropDown.FocusChangedCommandProperty, nameof(ClaimsFilterViewModel.DropDownFocusChangedCommand));
        ClaimTypeDropDown.SetBinding(DropDown.IsLoadingProperty, nameof(ClaimsFilterViewModel.IsLoading), BindingMode.TwoWay);

        DateOfServiceDropDown.SetBinding(DropDown.ItemsSourceProperty, nameof(ClaimsFilterViewModel.DateOfServiceOptions), BindingMode.TwoWay);
        DateOfServiceDropDown.SetBinding(DropDown.SelectedItemProperty, nameof(ClaimsFilterViewModel.SelectedFilterDateOfService), BindingMode.TwoWay);
        DateOfServiceDropDown.SetBinding(DropDown.SelectionChangedCommandProperty, nameof(ClaimsFilterViewModel.DateFilterChangedCommand));
        DateOfServiceDropDown.SetBinding(DropDown.FocusChangedCommandProperty, nameof(ClaimsFilterViewModel.DropDownFocusChangedCommand));
        DateOfServiceDropDown.SetBinding(DropDown.IsLoadingProperty, nameof(ClaimsFilterViewModel.IsLoading), BindingMode.TwoWay);

        // Errors, validity and text are two-way, so both the control and the view model can update
        // the start date's state.
        StartDate.SetBinding(DatesOfServiceControl.ErrorsSourceProperty, nameof(ClaimsFilterViewModel.StartDateErrorsSource), BindingMode.TwoWay);
        StartDate.SetBinding(DatesOfServiceControl.OpenCalendarCommandProperty, nameof(ClaimsFilterViewModel.OpenCalendarCommand));
        StartDate.SetBinding(DatesOfServiceControl.LogInputCommandProperty, nameof(ClaimsFilterViewModel.LogStartDateInputHeapCommand));
        // Both date controls follow EnableCustomDates, so typed start and end dates can only be
        // edited while the view model allows custom dates.
        StartDate.SetBinding(IsEnabledProperty, nameof(ClaimsFilterViewModel.EnableCustomDates));
        StartDate.SetBinding(DatesOfServiceControl.IsValidProperty, nameof(ClaimsFilterViewModel.IsStartDateValid), BindingMode.TwoWay);
        StartDate.SetBinding(DatesOfServiceControl.TextProperty, nameof(ClaimsFilterViewModel.FilterStartDate), BindingMode.TwoWay);
        StartDate.SetBinding(DatesOfServiceControl.FocusCommandProperty, nameof(ClaimsFilterViewModel.FocusCommand));
        StartDate.SetBinding(DatesOfServiceControl.UnFocusCommandProperty, nameof(ClaimsFilterViewModel.UnFocusCommand));
        StartDate.SetBinding(DatesOfServiceControl.IsInputValidProperty, nameof(ClaimsFilterViewModel.IsStartDateValid), BindingMode.TwoWay);

        EndDate.SetBinding(DatesOfServiceControl.ErrorsSourceProperty, nameof(ClaimsFilterViewModel.EndDateErrorsSource), BindingMode.TwoWay);
        // The end date shares the calendar command with the start date but logs its input through
        // its own command.
        EndDate.SetBinding(DatesOfServiceControl.OpenCalendarCommandProperty, nameof(ClaimsFilterViewModel.OpenCalendarCommand));
        EndDate.SetBinding(DatesOfServiceControl.LogInputCommandProperty, nameof(ClaimsFilterViewModel.LogEndDateInputHeapCommand));
        EndDate.SetBinding(IsEnabledProperty, nameof(ClaimsFilterViewModel.EnableCustomDates));
        EndDate.SetBinding(DatesOfServiceControl.IsValidProperty, nameof(ClaimsFilterViewModel.IsEndDateValid), BindingMode.TwoWay);
        EndDate.SetBinding(DatesOfServiceControl.TextProperty, nameof(ClaimsFilterViewModel.FilterEndDate), BindingMode.TwoWay);
    }
}
