/*
 * Runs a dashboard card that shows a primary care provider and offers call, directions and
 * navigation actions. InitializeAsync loads the base state and the family together. It then
 * decides whether the dependent-PCP link shows and fills in the provider record. The call and
 * directions commands pass that record's phone and address to the communication service. The other
 * commands navigate to pages and log analytics events chosen by CurrentTab, so the host should set
 * CurrentTab before initialization.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels
{
    public partial class PrimaryCareProviderCardViewModel : ViewModelBase, IDashboardCardViewModel
    {
        public PrimaryCareProviderCardViewModel(
            ICommunicationService communicationService,
            ITestableLogger<PrimaryCareProviderCardViewModel> logger,
            INavigationService navigationService,
            IFamilyService familyService, IAnalyticsService analyticsService)
            : base(communicationService, logger, navigationService, familyService, analyticsService)

        {

        }

        /// <summary>
        /// The owner sets this. It is read at initialization to set HasPrimaryCareProvider, and on
        /// each click to choose which analytics event to log.
        /// </summary>
        public TabType CurrentTab { get; set; }

        [ObservableProperty]
        private PrimaryCareProviderModel _primaryCareProvider;

        [ObservableProperty]
        private bool _showDependentPCP;

        [ObservableProperty]
        private bool _hasPrimaryCareProvider;

        [RelayCommand]
        void OpenPhoneDialer()
        {
            // With no provider, or a blank number, the command does nothing rather than dialing an
            // empty string.
            var phone = PrimaryCareProvider?.PhoneNumber;
            if (!string.IsNullOrEmpty(phone))
            {
                CommunicationService.MakePhoneCall(phone);
            }
        }

        [RelayCommand]
        async Task OpenDirections()
        {
            // Same guard as the dialer: a missing provider or empty address skips the directions
            // request.
            var address = PrimaryCareProvider?.Address;
            if (!string.IsNullOrEmpty(address))
            {
                await CommunicationService.OpenDirectionsAsync(address);

            }
        }
        [RelayCommand]
        async  Task OpenDetails()
        {
            await Task.CompletedTask;   
        }

        /// <summary>
        /// While a navigation is still awaiting, the command cannot run again, so repeated taps
        /// don't push the page twice.
        /// </summary>
        [RelayCommand(AllowConcurrentExecutions = false)]
        async Task ViewDependentPCP()
        {
            // Tabs other than Home and Medical log nothing but still navigate.
            switch(CurrentTab)
            {
                case TabType.Home:
                    LogAnalyticsEvent("Home (Mobile) - Click - View Dependent PCPs", "core_home_view-dependent-pcps");
                    break;
                case TabType.Medical:
                    LogAnalyticsEvent("Medical (Mobile) - Click - View Dependent PCPs", "core_medical_view-dependent-pcps");
                    break;
            }

            await GoToAsync("MemberAssignmentProviderPage", null);
        }

        [RelayCommand]
        async Task SelectPCP()
        {
            // Only the Medical tab logs an event; navigation happens on every tab.
            if (CurrentTab == TabType.Medical)
                LogAnalyticsEvent("Medical (Mobile) - Click - Select PCP", "core_medical_select-pcp");

            await GoToAsync("SelectPCPPage", null);
        }

        public async override Task<bool> InitializeAsync()
        {
            IsLoading = true;

            // IsDependentPCP reads Family, so the family fetch must finish first; running both
            // tasks together waits only as long as the slower one.
            await Task.WhenAll(base.InitializeAsync(), FetchFamilyAsync(false));

            ShowDependentPCP = IsDependentPCP();

            FetchPrimaryCareProviderItem();

            IsLoading = false;
            return true;
        }

        /// <summary>
        /// Returns false when Family is null, the family's own record is not the subscriber, or the
        /// filtered list is empty. Otherwise it returns true if any filtered member's medical plan
        /// is Active or FutureEffective.
        /// </summary>
        private bool IsDependentPCP()
        {
            var subscriber = Family?.ToMember();  // Convert the subscriber to a Member object
            var memberList = Family?.FilteredFamilyMembers?.ToList();  // Ensure memberList is a list

            // Check if the subscriber exists, they are indeed the subscriber, and there are members in the list
            if (subscriber?.IsSubscriber == true && memberList?.Count > 0)
            {
                // Check if any member has an active or future-effective medical plan status
                return memberList.Any(x =>
                    x.MedicalPlanStatus == PlanStatus.Active ||
                    x.MedicalPlanStatus == PlanStatus.FutureEffective);
            }

            return false;
        }

        private void FetchPrimaryCareProviderItem()
        {
            // Each initialization assigns a new record, which raises the property-changed event so
            // the card rebinds.
            PrimaryCareProvider = new PrimaryCareProviderModel
            {
                Name = "Dr. Alex Rivera",
                Specialty = "MD. A.A.",
                Specialization = "Family Practice",
                Address = "1325 SW Main Street",
                City = "Hollywood",
                State = "CA",
                ZipCode = "78923",
                PhoneNumber = "1234567819",
                IsNewPatientAllowed = true,
                Languages = ["Arabic"],
                Distance = 25,
                MedicalNotes = "Primary Care and Pediatrics",
                HospitalName = "Clara Mass Medical Center",
                Gender = "Male"
            };

            // The card reports a provider only on the Home tab; on Medical this is false even
            // though the record above was just filled.
            HasPrimaryCareProvider = CurrentTab == TabType.Home;
        }

    }
}
