/*
 * Drives the inbox sort-and-filter page. It receives the current InboxFilterOptions as a query
 * property and lists the family in a member picker, with an extra "all members" entry. It
 * preselects the member and sort order that match the received options. Choosing a member or a
 * sort order writes straight into that same options object, so edits build up on the shared
 * instance while the page is open. Reset, Apply and Back each pop the page, handing back new
 * options, a clone, or the edited instance itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Common;

namespace Bradadex.Member.Mobile.ViewModels;

[QueryProperty(nameof(InboxFilterOptions), nameof(InboxFilterOptions))]
public partial class InboxSortAndFilterViewModel : ViewModelBase
{
    private ILocalizationManager localizationManager;

    [ObservableProperty]
    private InboxFilterOptions _inboxFilterOptions;

    [ObservableProperty]
    private List<Models.Member> _memberOrDependentList;

    [ObservableProperty]
    private Models.Member _selectedMember;

    [ObservableProperty]
    private bool? _showMemberDropdown;

    [ObservableProperty]
    private bool? _hasDependentOlderThan12;

    [ObservableProperty]
    private IList<KeyValuePair<InboxSortOrder, LocalizedString>> _sortByDateOptions;

    [ObservableProperty]
    private KeyValuePair<InboxSortOrder, LocalizedString> _selectedSortByDate;

    /// <summary>
    /// Synthetic picker entry meaning "no member filter", recognised by reference identity in
    /// UpdateMemberFilter. Both fields stay null until a family has been loaded.
    /// </summary>
    private Models.Member AllMembersOption;
    private Models.Member LoggedInMember;

    public InboxSortAndFilterViewModel(
        IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        ITestableLogger<InboxSortAndFilterViewModel> logger,
        IFamilyService familyService,
        ILocalizationManager localizationManager) : base(
        communicationService,
        logger,
        navigationService,
        familyService,
        analyticsService)
    {
        this.localizationManager = localizationManager;

        // List order matters: when no filter options were received, LoadInboxFilterOptions takes
        // the first entry, so newest-to-oldest is the default.
        _sortByDateOptions = new List<KeyValuePair<InboxSortOrder, LocalizedString>>
        {
            new(InboxSortOrder.NewestToOldest, new LocalizedString("SecureMessaging_InboxSortAndFilter_SortBy_NewestToOldest")),
            new(InboxSortOrder.OldestToNewest, new LocalizedString("SecureMessaging_InboxSortAndFilter_SortBy_OldestToNewest"))
        };
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        // Cleared only at the end of InitializeAsync, so the page shows loading until the family
        // and selections are ready.
        IsLoading = true;
    }

    public override async Task InitializeAsync()
    {
        await FetchFamilyAsync(subscriberOnly: false);

        // Order is required: LoadMemberAndDependents reads the Family just fetched, and
        // LoadInboxFilterOptions searches the list it builds.
        LoadMemberAndDependents();

        LoadInboxFilterOptions();

        IsLoading = false;
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - View - Sort and Filter Page", "core_secure-messaging_sort-and-filter-page-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort and Filter Close Button", "core_secure-messaging_sort-and-filter-close-button");
    }

    private void LoadInboxFilterOptions()
    {
        // A missing list or no matching Mpi falls through to the all-members entry, which is
        // itself null if no family was loaded.
        var selectedMember = MemberOrDependentList?.FirstOrDefault(x => x.Mpi == InboxFilterOptions?.Mpi);
        if (selectedMember != null)
        {
            // Setting SelectedMember raises OnSelectedMemberChanged, which writes the Mpi back
            // into InboxFilterOptions.
            SelectedMember = selectedMember;
        }
        else
        {
            SelectedMember = AllMembersOption;
        }

        if (InboxFilterOptions != null)
        {
            // If no option carries the stored SortOrder, FirstOrDefault returns a default pair
            // with the enum's default key and a null label.
            SelectedSortByDate = SortByDateOptions.FirstOrDefault(x => x.Key == InboxFilterOptions.SortOrder);
        }
        else
        {
            SelectedSortByDate = SortByDateOptions.FirstOrDefault();
        }
    }

    private void LoadMemberAndDependents()
    {
        if (Family is not null)
        {
            LoggedInMember = Family.ToMember();

            // MemberId "0" decides where this entry lands when the list is sorted by MemberId
            // below.
            AllMembersOption = new Models.Member
            {
                IsSubscriber = false,
                IsDependent = false,
                Age = 0,
                MemberId = "0",
                HasActiveMedicalPlan = true,
                Plans = Enumerable.Empty<MemberPlan>().ToList(),
                FirstName = localizationManager.GetValue("SecureMessaging_InboxSortAndFilter_FilterBy_AllMembers")
            };

            var membersList = Family?.FilteredFamilyMembers?.ToList();

            // The list is a copy of the filtered family plus these two entries. If
            // FilteredFamilyMembers is null, the list stays null and nothing is added.
            membersList?.Add(AllMembersOption);
            membersList?.Add(LoggedInMember);

            // IsSubscriber != true counts a null flag as non-subscriber. For example, a dependent
            // aged exactly 12 makes this true, while one aged 11 does not. The property is null
            // when there is no list.
            HasDependentOlderThan12 = membersList?.Any(member => member.Age >= 12 && member.IsSubscriber != true);

            MemberOrDependentList = membersList?.OrderBy(x => x.MemberId).ToList();

            ShowMemberDropdown = true;
        }
        else
        {
            ShowMemberDropdown = false;
        }
    }

    partial void OnSelectedMemberChanged(Models.Member value)
    {
        UpdateMemberFilter(value);
    }

    private void UpdateMemberFilter(Models.Member member)
    {
        if (InboxFilterOptions == null)
        {
            return;
        }

        // Picking the all-members entry, or a null member, clears the Mpi so the inbox is not
        // narrowed to one member.
        InboxFilterOptions.Mpi = ReferenceEquals(member, AllMembersOption) ? null : member?.Mpi;
    }

    [RelayCommand]
    private async Task ResetChanges()
    {
        // Sends back a fresh default InboxFilterOptions instead of the instance edited on this
        // page.
        var pageParams = new ShellNavigationQueryParameters
        {
            { nameof(InboxFilterOptions), new InboxFilterOptions() },
        };

        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort and Filter Reset Button", "core_secure-messaging_sort-and-filter-reset-button");
        await NavigationService.PopAsync(pageParams);
    }

    [RelayCommand]
    private async Task ApplyChanges()
    {
        var pageParams = new ShellNavigationQueryParameters
        {
            { nameof(InboxFilterOptions), InboxFilterOptions?.Clone() ?? new InboxFilterOptions() },
        };

        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort and Filter Apply Button", "core_secure-messaging_sort-and-filter-apply-button");
        await NavigationService.PopAsync(pageParams);
    }

    [RelayCommand]
    private void OnFocusMemberDropdown(bool focused)
    {
        if (focused)
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort and Filter Member Dropdown", "core_secure-messaging_sort-and-filter-member-dropdown");
        }
    }

    [RelayCommand]
    private void SortByDateChanged()
    {
        if (InboxFilterOptions == null)
        {
            return;
        }

        // Does nothing when options were never received, so sort changes are then neither stored
        // nor logged.
        InboxFilterOptions.SortOrder = SelectedSortByDate.Key;

        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort and Filter Sort Messages Button", "core_secure-messaging_sort-and-filter-sort-messages-button", GetMetadataForSortByDateHeapEvent());
    }

    public override async Task Back()
    {
        LogBackButtonAnalyticsEvent();

        // Unlike ApplyChanges, this passes the edited instance itself, not a clone.
        var pageParams = new ShellNavigationQueryParameters
        {
            { nameof(InboxFilterOptions), InboxFilterOptions ?? new InboxFilterOptions() },
        };

        // Passing as navigation parameter the temporary inbox filter options so the list
        // can still reflect the user selections if has not tapped Apply button but tapped Back button instead
        await NavigationService.PopAsync(pageParams);
    }

    /// <summary>
    /// The metadata carries the selected option's localized value, or an empty string when no label
    /// is set.
    /// </summary>
    private Dictionary<string, string> GetMetadataForSortByDateHeapEvent() =>
        new Dictionary<string, string>
        {
            { "key_SortOrder", SelectedSortByDate.Value?.Value ?? string.Empty },
        };
}
