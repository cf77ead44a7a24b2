/*
 * Loads one member's preventive care reminders and the date they are valid through, taking each
 * from shell query parameters when supplied and otherwise from the preventive care service.
 * InitializeAsync runs both fetches together, but only until the view model is initialized.
 * OnViewAppearing sets IsLoading first, so the busy state lasts until that work finishes. Tapping
 * a reminder opens the details page with the reminder and the member, and user actions log
 * analytics events.
 */
using System.Collections.ObjectModel;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Microsoft.Maui.Controls;

using Bradadex.Member.Mobile.Common.Extensions;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.ViewModels;

[QueryProperty(nameof(PreventiveCareMember), "PreventiveCareDetails")]
[QueryProperty(nameof(ValidThruDate), "PreventiveCareThruDates")]
public partial class MemberPreventiveCareReminderViewModel : ViewModelBase
{
    private readonly IPreventiveCareService _preventiveCareService;
    private readonly ITestableLogger<MemberPreventiveCareReminderViewModel> _logger;

    #region Observable Properties
    [ObservableProperty]
    private string _memberFirstName;

    [ObservableProperty]
    private string _memberLastName;

    [ObservableProperty]
    private string _validThruDate;

    [ObservableProperty]
    private ObservableCollection<PreventiveCareReminder> _preventiveCareReminders;

    [ObservableProperty]
    private PreventiveCareMember _preventiveCareMember;

    [ObservableProperty]
    private VisualElement _currentToolTip;
    #endregion

    public MemberPreventiveCareReminderViewModel(
        IAnalyticsService analyticsService,
        IPreventiveCareService preventiveCareService,
        INavigationService navigationService,
        ICommunicationService communicationService,
        IFamilyService familyService,
        ITestableLogger<MemberPreventiveCareReminderViewModel> logger)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _preventiveCareService = preventiveCareService;
        _logger = logger;

        // Created here so FetchMemberReminders can call Clear and AddRange without a null check.
        _preventiveCareReminders = new ObservableCollection<PreventiveCareReminder>();
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        // On later appearances IsInitialized is true, so no loading state is shown.
        IsLoading = !IsInitialized;
    }

    public override async Task InitializeAsync()
    {
        if (!IsInitialized)
        {
            // The two fetches set separate properties, so they can run at the same time.
            await Task.WhenAll(FetchWellnessAlerts(), FetchMemberReminders());
        }

        IsLoading = false;
    }

    private async Task FetchWellnessAlerts()
    {
        if (string.IsNullOrEmpty(ValidThruDate))
        {
            var wellnessAlertThruDate = await _preventiveCareService.GetWellnessAlertsThruDateAsync();
            // Falls back to today when the service returns null or no AsOfDate, then reformats the
            // value as month/day/year. DateTime.Parse throws if the text cannot be parsed in the
            // current culture.
            ValidThruDate = DateTime.Parse(wellnessAlertThruDate?.AsOfDate ?? DateTime.Today.ToString()).ToString("MM/dd/yyyy");
        }
    }

    private async Task FetchMemberReminders()
    {
        // Cleared first so that repeated calls do not append duplicate reminders.
        PreventiveCareReminders.Clear();

        if (PreventiveCareMember is null)
        {
            List<PreventiveCareMember>? data = await _preventiveCareService.GetPreventiveCareRemindersByMemberAsync();
            // Only the first member in the returned list is used. A null or empty list leaves the
            // member null, so the names and the reminder list stay empty.
            PreventiveCareMember = data?.FirstOrDefault();
        }

        MemberFirstName = PreventiveCareMember?.FirstName;
        MemberLastName = PreventiveCareMember?.LastName;

        // Orders reminders by due date, then type, then reminder text. A null member or a null
        // reminder list adds nothing.
        PreventiveCareReminders.AddRange(PreventiveCareMember?.Reminders?
            .OrderBy(x => x.DueDate)
            .ThenBy(x => x.ReminderType)
            .ThenBy(x => x.Reminder) ?? Enumerable.Empty<PreventiveCareReminder>());
    }

    [RelayCommand]
    private void OpenToolTip()
    {
        LogAnalyticsEvent(
                "PreventiveCareReminders (Mobile) - Click - Care Explanation Tooltip",
               "core_preventive-care-reminders_explanation-tooltip");
    }

    [RelayCommand]
    private async Task ViewPreventiveCareDetails(PreventiveCareReminder preventiveCareReminder)
    {
        // With no member loaded, the tap is ignored and no analytics event is logged.
        if (PreventiveCareMember == null)
        {
            return;
        }

        LogAnalyticsEvent(
            "PreventiveCareReminders (Mobile) - Click - Care Reminder Button",
            "core_preventive-care-reminders_care-reminder");

        var parameters = new ShellNavigationQueryParameters
        {
            { "PreventiveCareDetails", preventiveCareReminder },
            { "PreventiveCareMember", PreventiveCareMember }
        };

        await GoToAsync("PreventiveCareRemindersDetailsPage", parameters);
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent(
            "PreventiveCareReminders (Mobile) - View - Member Reminders Page",
            "core_preventive-care-reminders_member-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent(
            "PreventiveCareReminders (Mobile) - Click - Member Reminders Back Button",
            "core_preventive-care-reminders_member-reminders-back-button");
    }
}
