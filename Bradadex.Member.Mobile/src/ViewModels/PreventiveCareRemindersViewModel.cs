/*
 * Backs the preventive care reminders page. OnViewAppearing raises the loading flag, and
 * InitializeAsync fetches the member reminders and the valid-thru date in parallel. It then fills
 * the bound member list and shows a disclaimer when any member is age restricted. Selecting a
 * member who has reminders logs an analytics event and navigates to the detail page, passing that
 * member and the formatted date.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class PreventiveCareRemindersViewModel : ViewModelBase
    {
        private readonly IPreventiveCareService _preventiveCareService;

        #region -- Properties

        [ObservableProperty]
        private ObservableCollection<PreventiveCareMember> _members;

        [ObservableProperty]
        private string? _validThruDate;

        /// <summary>
        /// Starts false and is only ever set to true, so once shown the disclaimer stays visible
        /// for the life of this view model.
        /// </summary>
        [ObservableProperty]
        private bool _isDisclaimerVisible = false;

        #endregion

        #region -- Constructors

        public PreventiveCareRemindersViewModel(
            IAnalyticsService analyticsService,
            IPreventiveCareService preventiveCareService,
            ICommunicationService communicationService,
            IFamilyService familyService,
            INavigationService navigationService,
            ITestableLogger<PreventiveCareRemindersViewModel> logger)
            : base(communicationService, logger, navigationService, familyService, analyticsService)
        {
            _preventiveCareService = preventiveCareService;
            // Created up front so InitializeAsync can call Clear and Add without a null check.
            _members = new ObservableCollection<PreventiveCareMember>();
        }
        #endregion


        #region -- Overrides --

        public override async Task InitializeAsync()
        {
            // A later appearance keeps the loaded list and only clears the loading flag that
            // OnViewAppearing set.
            if (IsInitialized)
            {
                IsLoading = false;
                return;
            }

            // Emptied before adding so a repeated load cannot duplicate members.
            Members.Clear();

            var getMembersTask = _preventiveCareService.GetPreventiveCareRemindersByMemberAsync();
            var getDateTask = _preventiveCareService.GetWellnessAlertsThruDateAsync();
            await Task.WhenAll(getMembersTask, getDateTask);

            var members = await getMembersTask;
            var date = await getDateTask;

            // A null AgeRestricted counts as not restricted here.
            if (members?.Any(x => x.AgeRestricted ?? false) == true)
                IsDisclaimerVisible = true;

            // Only members whose AgeRestricted is exactly false are listed, so members with a null
            // flag are neither listed nor counted toward the disclaimer.
            members?.Where(x => x.AgeRestricted == false).ToList()
                .ForEach(x => Members.Add(x));

            // A missing date, or a missing AsOfDate, falls back to today's date. The value is
            // re-emitted as zero-padded month/day/year.
            ValidThruDate = DateTime.Parse(date?.AsOfDate ?? DateTime.Today.ToString()).ToString("MM/dd/yyyy");

            IsLoading = false;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Cleared again at the end of InitializeAsync, on both its return paths.
            IsLoading = true;
        }
        #endregion

        #region -- Commands --
        [RelayCommand]
        private async Task OnDetailsClicked(object param)
        {
            if (param is PreventiveCareMember data)
            {
                // A null or empty reminder list makes the tap do nothing.
                if (data.Reminders?.Count > 0)
                {
                    LogAnalyticsEvent(
                                name: $"PreventiveCareReminders (Mobile) - Click - Member Selection Button",
                                firebaseEventName: "core_preventive-care-reminders_member-selection-button");
                    ShellNavigationQueryParameters navigationParameters = new()
                    {
                        { "PreventiveCareDetails", data },
                        { "PreventiveCareThruDates", ValidThruDate ?? string.Empty },
                    };
                    await GoToAsync("MemberPreventiveCareReminderPage", navigationParameters);
                    
                }
            }
        }
        #endregion

        #region -- Analytics --
        protected override void LogPageViewAnalyticsEvent()
        {
            LogAnalyticsEvent(
                    name: $"PreventiveCareReminders (Mobile) - View - Preventive Care Reminders Page",
                    firebaseEventName: "core_preventive-care-reminders_view");
        }

        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent(
                    name: $"PreventiveCareReminders (Mobile) - Click - Back Button",
                    firebaseEventName: "core_preventive-care-reminders_back-button");
        }
        #endregion
    }

}
