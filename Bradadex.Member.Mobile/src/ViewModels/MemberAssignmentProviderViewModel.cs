/*
 * Builds the list for a screen of provider assignments, one entry for each family member whose
 * medical plan is active or future-effective. Each entry pairs the member's name with provider
 * cards. IsLoading is set at construction and cleared in InitializeAsync only after
 * FetchFamilyAsync has filled Family and LoadPrimaryCareProviders has read it, so those two calls
 * must run in that order. The card commands log an event and then dial, open directions or
 * navigate to the details page with the provider as a Shell parameter. SelectPCP navigates to the
 * selection page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class MemberAssignmentProviderViewModel : ViewModelBase
{
    /// <summary>
    /// Replaced as a whole in LoadPrimaryCareProviders, so the property setter raises the change
    /// notification that refreshes the bound list.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<MemberProvider> _memberProviders = [];

    public MemberAssignmentProviderViewModel(
        ICommunicationService communicationService,
        ITestableLogger<MemberAssignmentProviderViewModel> logger,
        INavigationService navigationService,
        IFamilyService familyService,
        IAnalyticsService analyticsService)
        : base(
        communicationService,
        logger,
        navigationService,
        familyService,
        analyticsService)
    {
        // Stays true from construction until InitializeAsync finishes; if FetchFamilyAsync throws,
        // it is never cleared.
        IsLoading = true;
    }

    [RelayCommand]
    void OpenPhoneDialer(PrimaryCareProviderModel primaryCareProvider)
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Member Provider Assignment Provider Card Call Office", "core_change-pcp_member-provider-assignment-provider-card-call-office");

        // A null provider or an empty number skips the call, but the event above is still logged.
        var phoneNumber = primaryCareProvider?.PhoneNumber;
        if (!string.IsNullOrEmpty(phoneNumber))
        {
            CommunicationService.MakePhoneCall(phoneNumber);
        }
    }

    [RelayCommand]
    async Task OpenDirections(PrimaryCareProviderModel primaryCareProvider)
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Member Provider Assignment Provider Card Get Directions", "core_change-pcp_member-provider-assignment-provider-card-get-directions");

        // As with the dialer, a null provider or empty address only logs the event.
        var address = primaryCareProvider?.Address;
        if (!string.IsNullOrEmpty(address))
        {
            await CommunicationService.OpenDirectionsAsync(address);
        }
    }

    [RelayCommand]
    async Task OpenDetails(PrimaryCareProviderModel primaryCareProvider)
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Member Provider Assignment Provider Card Detail", "core_change-pcp_member-provider-assignment-provider-card-detail");

        // A relative route, so the details page is pushed onto the current stack; the provider is
        // passed as is, even when null.
        await GoToAsync(nameof(AppPages.ProviderDetailsPage), new ShellNavigationQueryParameters
            {
                { nameof(AppNavigationParameters.PrimaryCareProvider), primaryCareProvider }
            });
    }

    [RelayCommand]
    async Task SelectPCP()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Member Provider Assignment Select PCP", "core_change-pcp_member-provider-assignment-select-pcp");
        await GoToAsync(nameof(AppPages.SelectPCPPage));
    }

    public override async Task InitializeAsync()
    {
        await FetchFamilyAsync();
        LoadPrimaryCareProviders();

        IsLoading = false;
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - View - Member Provider Assignment Page", "core_change-pcp_member-provider-assignment-page-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Member Provider Assignment Back Arrow Button", "core_change-pcp_member-provider-assignment-back-arrow-button");
    }

    void LoadPrimaryCareProviders()
    {
        // Keeps Active and FutureEffective members ordered by MemberId; for example, ids 3
        // (Active), 1 (FutureEffective) and 2 (any other status) yield 1 then 3. A null Family or
        // member list makes this null.
        var members = Family?.FilteredFamilyMembers?.Where(x => x.MedicalPlanStatus == PlanStatus.Active || x.MedicalPlanStatus == PlanStatus.FutureEffective).OrderBy(x => x.MemberId);
        // On a null or empty result nothing is assigned, so MemberProviders keeps its previous
        // contents, initially empty.
        if (members != null && members.Count() > 0)
        {
            var model0 = new PrimaryCareProviderModel()
            {
                Name = "Dr. Martin Jones",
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

            // Differs from model0 only by an effective date and FutureEffective status. Every
            // member shares these same two instances, so a change to one shows under every member.
            var model1 = new PrimaryCareProviderModel()
            {
                Name = "Dr. Martin Jones",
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
                Gender = "Male",
                EffectiveDate = new DateTime(2025, 12, 12),
                PlanStatus = PlanStatus.FutureEffective
            };

            var memberProviders = new List<MemberProvider>();

            foreach (var member in members.OrderBy(x => x.MemberId))
            {
                var memberProvider = new MemberProvider
                {
                    MemberName = member.FullName,
                    PrimaryCareProviders = [model0, model1]
                };

                memberProviders.Add(memberProvider);
            }

            // Last() cannot throw here because the guard above ensured at least one member.
            // Example: with three members, the first two show both providers and the third, the
            // highest MemberId, shows a single entry.
            var lastMemberProvider = memberProviders.Last();
            lastMemberProvider.PrimaryCareProviders = [new PrimaryCareProviderModel
            {
                // The third member's entry is a single provider with IsEmptyView set, which
                // replaces the two shared providers.
                IsEmptyView = true
            }];

            MemberProviders = new ObservableCollection<MemberProvider>(memberProviders);
        }
    }
}
