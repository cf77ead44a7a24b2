using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels
{
    /// <summary>
    /// ViewModel for the Preventive Care Card in the Member Dashboard.
    /// Manages preventive care reminder data retrieval and navigation logic.
    /// </summary>
    public partial class PreventiveCareCardViewModel : ViewModelBase, IDashboardCardViewModel
    {
        [ObservableProperty]
        private ObservableCollection<PreventiveCareReminder> _preventiveCareReminders = new ObservableCollection<PreventiveCareReminder>();
        [ObservableProperty]
        private PreventiveCareMember _preventiveCareMember;
        [ObservableProperty]
        private bool _showDependentPreventiveCare;
        [ObservableProperty]
        private bool _showViewAllPreventiveCare;
        [ObservableProperty]
        private string? _validThruDate;
        [ObservableProperty]
        private bool _isDisclaimerVisible;

        /// <summary>
        /// Variable that keeps track of the total preventive care reminders across all members.
        /// </summary>
        private int totalReminders;

        /// <summary>
        /// Whether the last reminder fetch, with CHPPostLogin on, found any age restricted member.
        /// </summary>
        private bool hasAgeRestrictedMember;

        /// <summary>
        /// Constant that defines the maximum number of reminders to display on the Dashboard.
        /// </summary>
        public const int MAX_DISPLAYED_REMINDERS = 3;

        private readonly IPreventiveCareService _preventiveCareService;
        private readonly IBradenoAuthenticationService _authenticationService;
        private readonly IConfigService _configService;

        public PreventiveCareCardViewModel(
            ICommunicationService communicationService,
            ITestableLogger<PreventiveCareCardViewModel> logger,
            IPreventiveCareService preventiveCareService,
            INavigationService navigationService,
            IFamilyService familyService,
            IBradenoAuthenticationService authenticationService,
            IConfigService configService,
            IAnalyticsService analyticsService)
            : base(communicationService, logger, navigationService, familyService, analyticsService)
        {
            this._preventiveCareService = preventiveCareService;
            this._authenticationService = authenticationService;
            this._configService = configService;
        }

        /// <summary>
        /// Initialize the Preventive Care card with preventive care reminder data.
        /// </summary>
        /// <returns>True if initialization succeeded; otherwise false.</returns>
        public override async Task<bool> InitializeAsync()
        {
            try
            {
                IsLoading = true;
                // These four loads run at once, and if any one fails, false is returned. Setters
                // already run by the others stay applied.
                await Task.WhenAll(
                base.InitializeAsync(),
                this.FetchFamilyAsync(skipAnalytics: false),
                this.FetchPreventiveCareRemindersAsync(),
                this.FetchWellnessAlertsThruDateAsync());

                // Dependent preventive care is shown only when there are reminders and the subscriber has dependents
                ShowDependentPreventiveCare = ShowViewAllPreventiveCare && Family?.MemberType == MemberType.SubscriberWithDependents;

                // Family and reminders have both loaded now, so the disclaimer can be decided.
                if (hasAgeRestrictedMember && Family?.IsCHPHOH == true)
                {
                    IsDisclaimerVisible = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and reported through the return value only, so the card
                // renders with whatever data did load.
                this.Logger.LogError(ex, ex.Message);
                return false;
            }
            finally
            {
                // Always clears loading, whether the loads succeed or fail, so the card never
                // stays in the loading state.
                IsLoading = false;
            }
            return true;
        }

        [RelayCommand]
        private void OpenToolTip()
            => LogAnalyticsEvent("PreventiveCareReminders (Mobile) - Click - Care Explanation Tooltip", "core_preventive-care-reminders_explanation-tooltip");

        /// <summary>
        /// Show Preventive Care Details page if Member only has 1 preventive care.
        /// Show Preventive Care Member page if Member has more than 1 preventive care.
        /// </summary>
        /// <returns>Task for asynchronous operation.</returns>
        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ViewAllPreventiveCare()
        {
            LogAnalyticsEvent("Medical (Mobile) - Click - Preventive Care View All Link", "core_medical_preventive-care_view-all-link");

            // The first branch of this condition is contained in the last one, so a single
            // reminder for the logged-in member opens its details whatever the relationship or
            // total count.
            if (PreventiveCareMember?.Reminders != null &&
                ((PreventiveCareMember.Reminders.Count == 1 && totalReminders == 1 &&
                (PreventiveCareMember.RelationshipCodeDesc == "Subscriber" || PreventiveCareMember.RelationshipCodeDesc == "Subscriber and Dependents")) ||
                PreventiveCareMember.Reminders.Count == 1))
            {
                await NavigateToPreventiveCareDetails(PreventiveCareMember.Reminders.FirstOrDefault());
            }
            else
            {
                await NavigateToAllPreventiveCare();
            }
        }

        /// <summary>
        /// Navigate to the Preventive Care reminders of the member and its covered dependents.
        /// </summary>
        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ViewDependentPreventiveCare()
        {
            LogAnalyticsEvent("Medical (Mobile) - Click - View Dependent Preventive Care Link", "core_medical_preventive-care_view-dependent-preventive-care-link");
            await GoToAsync("PreventiveCareRemindersPage");
        }

        /// <summary>
        /// Navigate to the details of the Preventive Care reminder selected by the current member.
        /// </summary>
        /// <param name="preventiveCareReminder">The preventive care that the member selected.</param>
        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ViewPreventiveCareDetails(PreventiveCareReminder preventiveCareReminder)
        {
            LogAnalyticsEvent("Medical (Mobile) - Click - Preventive Care Item Arrow Button", "core_medical_preventive-care_care-item-arrow-button");
            await NavigateToPreventiveCareDetails(preventiveCareReminder);
        }

        /// <summary>
        /// Navigate to PreventiveCareRemindersDetailsPage passing a preventive care reminder.
        /// </summary>
        private async Task NavigateToPreventiveCareDetails(PreventiveCareReminder preventiveCareReminder)
        {
            // The details page needs both the reminder and its member, so a tap with either
            // missing does nothing.
            if (PreventiveCareMember == null || preventiveCareReminder == null)
            {
                return;
            }

            await GoToAsync(
                "PreventiveCareRemindersDetailsPage",
                new ShellNavigationQueryParameters
                {
                        { "PreventiveCareDetails", preventiveCareReminder },
                        { "PreventiveCareMember", PreventiveCareMember }
                });
        }

        private async Task NavigateToAllPreventiveCare()
        {
            // With dependents shown, the full family list opens; otherwise only this member's list
            // opens, with the valid-thru date passed as text, empty when none was parsed.
            await (ShowDependentPreventiveCare ? GoToAsync("PreventiveCareRemindersPage")
                : GoToAsync("MemberPreventiveCareReminderPage", new ShellNavigationQueryParameters
                {
                        { "PreventiveCareDetails", PreventiveCareMember},
                        { "PreventiveCareThruDates", ValidThruDate ?? string.Empty },
                }));
        }

        /// <summary>
        /// Asynchronously fetches preventive care reminders for subscribers and covered dependents, then updates UI state accordingly.
        /// </summary>
        private async Task FetchPreventiveCareRemindersAsync()
        {
            bool CHPPostLoginEnabled = _configService.GetFeatureValue("CHPPostLogin");
            // Get all Preventive Care Reminders for Subscriber and covered Dependents
            var reminders = await _preventiveCareService.GetPreventiveCareRemindersByMemberAsync();
            if (reminders != null)
            {
                // Counts reminders across every member returned, not only the logged-in one; a
                // member with null Reminders counts as zero. For example, members with 2, null and
                // 1 reminders give 3.
                totalReminders = reminders.SelectMany(x => x.Reminders ?? new List<PreventiveCareReminder>()).ToList().Count;
                // The View All link appears when any covered member has a reminder, even if the
                // logged-in member has none.
                ShowViewAllPreventiveCare = totalReminders > 0;
                // From all the members retrieved take only the logged in member
                this.PreventiveCareMember = reminders.FirstOrDefault(x => x.MemberId == _authenticationService.CurrentlyLoggedInUser.MemberId);
                // Get top 3 preventive care reminders displayed on the Dashboard
                var topDashboardPreventiveCareReminders = this.PreventiveCareMember?.Reminders?
                .OrderBy(x => x.DueDate)
                .ThenBy(x => x.ReminderType)
                .ThenBy(x => x.Reminder)
                .Take(MAX_DISPLAYED_REMINDERS)
                 .Select((reminder, index) => 
                 {
                     // These assignments change the reminder objects held in
                     // PreventiveCareMember.Reminders, so pages opened with that member see the
                     // same flags and names.
                     reminder.IsDependentNamePillVisible = CHPPostLoginEnabled;
                     reminder.DependentName = PreventiveCareMember.MemberName;
                     // The index is the position after sorting, so automation ids run 0 to 2 in
                     // display order.
                     reminder.DetailAutomationId = $"btn_MedicalView_PreventiveCareCard_ViewDetails_{index}";
                     reminder.TooltipAutomationId = $"btn_MedicalView_PreventiveCareCard_ReminderTooltip_{index}";
                     return reminder;
                 })
                .ToList() ?? new List<PreventiveCareReminder>();
                // Map all preventive care reminders under the Preventive Care card
                this.PreventiveCareReminders = new ObservableCollection<PreventiveCareReminder>(topDashboardPreventiveCareReminders);

                hasAgeRestrictedMember = CHPPostLoginEnabled && reminders.Any(x => x.AgeRestricted == true);

                // Family is filled by FetchFamilyAsync running alongside this method, so it may
                // still be null here; the disclaimer is then decided in InitializeAsync.
                if (hasAgeRestrictedMember && Family?.IsCHPHOH == true)
                {
                    // Display disclaimer if any of the members is age restricted. This flag is
                    // only ever set to true; nothing in this class sets it back to false.
                    IsDisclaimerVisible = true;
                }
            }
        }


        /// <summary>
        /// Retrieve wellness alerts thru date.
        /// </summary>
        private async Task FetchWellnessAlertsThruDateAsync()
        {
            var wellnessAlerts = await _preventiveCareService.GetWellnessAlertsThruDateAsync();
            // An AsOfDate that is missing or fails to parse leaves ValidThruDate as it was.
            if (DateTime.TryParse(wellnessAlerts?.AsOfDate, out DateTime validThruDate))
            {
                // Parsing follows the current culture, and the result is always shown month first,
                // e.g. 03/31/2025.
                ValidThruDate = validThruDate.ToString("MM/dd/yyyy");
            }
        }
    }
}
