/*
 * Backs a page that shows one selected preventive care reminder for a family member, alongside
 * that member's other reminders, providers and a doctor search link. Navigation query parameters
 * drive it: on the first pass, ApplyQueryAttributes stores the member, builds a possessive first
 * name, reformats provider phone numbers and loads the reminders. After that step, any reminder in
 * the query becomes the selected one. Picking another reminder on the page reuses
 * ApplyQueryAttributes, then sends a scroll request through a messenger token. Each command logs
 * an analytics event before it calls or navigates.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Common.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class PreventiveCareRemindersDetailsViewModel(
        ICommunicationService communicationService,
        IFamilyService familyService,
        INavigationService navigationService,
        ITestableLogger<PreventiveCareRemindersDetailsViewModel> logger,
        IMessengerWrapper messengerWrapper, IAnalyticsService analyticsService) :
        ViewModelBase(communicationService, logger, navigationService, familyService, analyticsService)
    {
        private IMessengerWrapper _messengerWrapper = messengerWrapper;
        /// <summary>
        /// Holds the reminders other than the selected one. Reminders wraps it read-only, and the
        /// wrapper is created on first access.
        /// </summary>
        private readonly SortedObservableCollection<PreventiveCareReminder> _reminders = [];
        private ReadOnlyObservableCollection<PreventiveCareReminder>? _readonlyReminders;

        public ReadOnlyObservableCollection<PreventiveCareReminder> Reminders =>
            _readonlyReminders ??= new ReadOnlyObservableCollection<PreventiveCareReminder>(_reminders);

        [ObservableProperty]
        private PreventiveCareReminder? _reminder;
        
        [ObservableProperty]
        private string? _memberFirstName;
        
        [ObservableProperty]
        private PreventiveCareMember? _member;
        
        [ObservableProperty]
        private IList<PreventiveCareProvider> _providers;
        
        [ObservableProperty]
        private PreventiveCareProvider? _provider;

        [ObservableProperty]
        private VisualElement? _currentToolTip;
        
        [RelayCommand]
        private void ProviderSelected(PreventiveCareProvider provider)
        {
            // ApplyQueryAttributes blanks numbers it could not format, so an empty number places
            // no call and logs no event.
            if (string.IsNullOrWhiteSpace(provider.ContactNumber)) return;
            LogAnalyticsEvent("PreventiveCareReminders (Mobile) - Click - Physician Phone Number", "core_preventive-care-reminders_doctor-phone-number");
            CommunicationService.MakePhoneCall(provider.ContactNumber);
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task OpenDoctorFacilitySearch()
        {
            LogAnalyticsEvent("PreventiveCareReminders (Mobile) - Click - Doctor/Facility Search Link", "core_preventive-care-reminders_doctor-search-link");
            await GoToAsync("BaseWebViewPage", new ShellNavigationQueryParameters
            {
                {
                    "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.FindADoctor
                }
            });
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private Task ViewPreventiveCareDetails(PreventiveCareReminder? preventiveCareReminder)
        {
            // Without the member from the initial navigation, there is nothing to show, so the
            // selection is ignored.
            if (Member == null) return Task.CompletedTask;

            // Reuses the navigation path instead of navigating. Passing Member as well keeps the
            // early return for a missing member from firing if the page is not yet initialized.
            ApplyQueryAttributes(new ShellNavigationQueryParameters
            {
                { "PreventiveCareDetails", preventiveCareReminder },
                { "PreventiveCareMember", Member }
            });
            LogAnalyticsEvent("PreventiveCareReminders (Mobile) - Click - Schedule With Same Visit Item", "core_preventive-care-reminders_schedule-same-visit-item");
            // Sent with the shared static token, so only receivers registered for that token get
            // the scroll request.
            _messengerWrapper.Send<ScrollTo, PreventiveCareRemindersDetailsMessageToken>(new ScrollTo(ScrollTo.ScrollPosition.None, ScrollTo.ScrollPosition.Start), ScrollToMessageToken);
            
            return Task.CompletedTask;
        }

        public static readonly PreventiveCareRemindersDetailsMessageToken ScrollToMessageToken = new();

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);

            if (!IsInitialized)
            {
                if (!query.TryGetValue("PreventiveCareMember", out var value) || value is not PreventiveCareMember member) return;
                
                Member = member;
                
                // The name is lowered before title casing, so "ALEX" becomes "Alex" and then
                // "Alex's". A null or blank name leaves MemberFirstName unset.
                var memberName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Member?.FirstName?.ToLower(CultureInfo.CurrentCulture) ?? string.Empty);
                if (!string.IsNullOrWhiteSpace(memberName))
                {
                    MemberFirstName = $"{memberName}'s";
                }
                
                // The lambda changes each provider object in place, so the member's own provider
                // instances end up holding the formatted or emptied number.
                Providers = new List<PreventiveCareProvider>(member.Providers?.Select(provider =>
                {
                    // Anything shorter than ten characters cannot hold ten digits, so it is
                    // cleared without parsing.
                    if (string.IsNullOrWhiteSpace(provider.ContactNumber) || provider.ContactNumber.Length < 10)
                    {
                        provider.ContactNumber = string.Empty;
                        return provider;
                    }

                    // Non-digits are stripped and only the last ten digits are kept, which drops a
                    // leading country code. For example, "+1 555-123-4567" becomes "15551234567",
                    // then "5551234567", and is finally formatted as "(555) 123-4567".
                    var rawNumber = Regex.Replace(provider.ContactNumber, @"[^\d]", string.Empty);
                    if (rawNumber.Length < 10 || !double.TryParse(rawNumber[^10..], out var parsedNumber))
                    {
                        provider.ContactNumber = string.Empty;
                        return provider;
                    }

                    provider.ContactNumber = $"{parsedNumber:(###) ###-####}";
                    return provider;
                }) ?? Enumerable.Empty<PreventiveCareProvider>());
                
                // This is null when the member has no providers.
                Provider = Providers.FirstOrDefault();
                // Reminders are loaded only on the first pass; a null list adds nothing.
                _reminders.AddRange(member.Reminders ?? Enumerable.Empty<PreventiveCareReminder>());
            }

            if (!query.TryGetValue("PreventiveCareDetails", out var reminderValue) ||
                reminderValue is not PreventiveCareReminder preventiveCareReminder) return;
            // The previous selection goes back into the list before the new one is removed, so a
            // reminder is either in the list or selected, never both. Remove finds the reminder by
            // the collection's equality check.
            if (Reminder is not null) _reminders.Add(Reminder);
            Reminder = preventiveCareReminder;
            if (Reminder is not null) _reminders.Remove(Reminder);
        }

        /// <summary>
        /// This hook and the back-button hook below supply the event names the base view model logs
        /// for this page.
        /// </summary>
        protected override void LogPageViewAnalyticsEvent()
        {
            LogAnalyticsEvent("PreventiveCareReminders (Mobile) - View - Selected Care Reminder Page",
                "core_preventive-care-reminders_selected-care-view");
        }

        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent("PreventiveCareReminders (Mobile) - Click - Selected Care Reminder Back Button",
                "core_preventive-care-reminders_selected-care-back-button");
        }
    }
}
