/*
 * Drives a page where the user picks a family member, either for an adult or pediatric
 * virtual-care visit or for visit summaries. InitializeAsync runs base setup and a forced family
 * fetch together, then chooses the mode from MemberSelectionType, sets the prompt, logs a page
 * view and builds FamilyMembers from the shared Family object. MemberSelected then toggles a
 * disabled row's tooltip, moves on to the phone-number page, or opens all visits through the
 * sytanix service. IsLoading is raised when the view appears and cleared once the list is built.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Networking;
using Bradadex.Common;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Resources.Strings;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Plain data holder with a display name, an integer id and a date kept as text.
/// </summary>
public class DemoComboBoxModel
{
    public string Name { get; set; }
    public int Id { get; set; }
    public string Date { get; set; }
}

[QueryProperty(nameof(PageType), "VirtualCareType")]
[QueryProperty(nameof(MemberSelectionType), "MemberSelectPagePrompt")]
public partial class MemberSelectPageViewModel : VirtualCareViewModelBase
{
    /// <summary>
    /// Bound list of selectable rows; it is replaced as a whole by AddFamilyMembers rather than
    /// edited in place, and each row carries its own tooltip visibility.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<MemberSelectModel> familyMembers;

    [ObservableProperty]
    private LocalizedString _pagePromptText;

    [ObservableProperty]
    private string _pageType;

    /// <summary>
    /// Filled from the "MemberSelectPagePrompt" navigation query and decides which mode every
    /// method below uses.
    /// </summary>
    [ObservableProperty]
    private MemberSelectType _memberSelectionType;

    /// <summary>
    /// Only AdultVisit and PediatricVisit count as consultation mode; any other value takes the
    /// summaries path in every branch here.
    /// </summary>
    public bool IsAdultOrPediatricVisit => MemberSelectionType == MemberSelectType.AdultVisit ||
                                           MemberSelectionType == MemberSelectType.PediatricVisit;

    public MemberSelectPageViewModel(
        IAnalyticsService analyticsService,
        IBackgroundService backgroundService,
        ICommunicationService communicationService,
        IConnectivity connectivity,
        ITestableLogger<MemberSelectPageViewModel> logger,
        IMessengerWrapper messengerWrapper,
        INavigationService navigationService,
        IFamilyService familyService,
        IConfigService configService,
        ISytanixService sytanixService,
        IWebViewService webViewService)
        : base(analyticsService, backgroundService, communicationService, connectivity, sytanixService, webViewService, logger, messengerWrapper, navigationService, configService, familyService)
    {
    }

    public override async Task InitializeAsync()
    {
        // Both tasks run at the same time, but the list can only be built from Family after the
        // fetch finishes, so branching waits for both; if either throws, the exception escapes and
        // IsLoading stays true.
        await Task.WhenAll([
            base.InitializeAsync(),
            FetchFamilyAsync(forceLoad: true)
            ]);

        if (IsAdultOrPediatricVisit)
        {
            //Sets the page prompt and gets a list of members for Adult/Pediatric visit
            PagePromptText = new LocalizedString("VirtualCare_Member_Select_Consultation_Text");
            // Consultation events carry PageType as Context, with null sent as an empty string.
            LogAnalyticsEvent("VirtualCare (Mobile) - View - Member Selector Consultation Page", "core_virtual-care_member-selector-consult-page-view", new Dictionary<string, string>
                            {
                                { "Context", PageType ?? string.Empty }
                            });
            GetMembersForAdultOrPediatric();

        }
        else
        {
            //Sets the page prompt and gets a list of members for discharge summaries 
            PagePromptText = new LocalizedString("VirtualCare_Member_Select_Summary_Text");
            LogAnalyticsEvent("VirtualCare (Mobile) - View - Member Selector Summaries Page", "core_virtual-care_member-selector-summaries-page-view", null);
            GetMemberListForDischargeSummary();
        }

        // Cleared only after the list has been built, so the loading state covers the fetch and
        // the list building.
        IsLoading = false;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Shows the loading state each time the page appears; InitializeAsync clears it.
        IsLoading = true;
    }

    /// <summary>
    /// Picks the back-button event by mode; only the consultation event carries the Context value.
    /// </summary>
    protected override void LogBackButtonAnalyticsEvent()
    {
        //Logs back button click events: Adult/Pediatric or Summaries
        if (IsAdultOrPediatricVisit)
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Member Selector Consultation Back Button", "core_virtual-care_member-selector-consult-back-button", new Dictionary<string, string>
                            {
                                { "Context", PageType ?? string.Empty }
                            });
        }
        else
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Member Selector Summaries Back Button", "core_virtual-care_member-selector-summaries-back-button", null);
        }
    }

    /// <summary>
    /// Disabled rows never navigate and only toggle their tooltip; enabled rows need a non-empty
    /// MPI, and a null Member also falls through to the error branch.
    /// </summary>
    [RelayCommand]
    private async Task MemberSelected(MemberSelectModel memberSelected)
    {
        //Toggle tooltips or navigate to next page after selection
        if (memberSelected.IsDisabled)
        {
            if (memberSelected.IsToolTipVisible)
            {
                memberSelected.IsToolTipVisible = false;
                LogCloseToolTipHeapEvent();
            }
            else
            {
                // Closing before opening keeps at most one tooltip visible, which
                // CloseAnyOpenToolTip depends on because it only hides the first open one.
                CloseAnyOpenToolTip(); // Close any tooltip open
                memberSelected.IsToolTipVisible = true;
                LogOpenToolTipHeapEvent();
            }
        }
        else if (!string.IsNullOrEmpty(memberSelected.Member?.Mpi))
        {
            if (IsAdultOrPediatricVisit)
            {
                LogAnalyticsEvent("VirtualCare (Mobile) - Click - Member Selector Consultation Selection", "core_virtual-care_member-selector-consult-selection", new Dictionary<string, string>
                            {
                                { "Context", PageType ?? string.Empty }
                            });
                // Hands the member's MPI and the visit type on to the phone-number page.
                await GoToAsync("VisitPhoneNumberPage", new ShellNavigationQueryParameters
                    {
                        { "MemberMpi", memberSelected.Member.Mpi },
                        { "VirtualCareType", PageType ?? string.Empty }
                    });
            }
            else
            {
                // With no valid session, a summaries selection does nothing at all: no event, no
                // navigation.
                if (IsValidSessionActive)
                {
                    LogAnalyticsEvent("VirtualCare (Mobile) - Click - Member Selector Summaries Selection", "core_virtual-care_member-selector-summaries-selection", null);
                    // Check for connectivity to network before bringing up allVisitsWebView
                    if (connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        // If not connected to the network, take user to No Internet Page, log analytics event, and return to any other work 
                        await GoToAsync("NoNetworkErrorPage", null);
                        // Logged after the error page has been navigated to; the return keeps the
                        // all-visits view from opening offline.
                        LogAnalyticsEvent("Global (Mobile) - View - No WiFi Connection Page", "core_error_no-wifi-connection", null);
                        return;
                    }

                    // The result is handled through SytanixResponseHandler, so this method does not
                    // wait for the view to open.
                    _sytanixService.OpenAllVisits(memberSelected.Member.Mpi, SytanixResponseHandler);
                }
            }
        }
        else
        {
            // Reached for an enabled row whose member or MPI is missing; it logs and sets
            // ShowApiError so the page can show an error.
            Logger.LogError("Selected Member Invalid: Member MPI is null or empty");
            ShowApiError = true;
        }
    }

    [RelayCommand]
    private void CloseToolTip()
    {
        // The close event is logged even when no tooltip was open.
        CloseAnyOpenToolTip();
        LogCloseToolTipHeapEvent();
    }

    // Close any tooltip open
    private void CloseAnyOpenToolTip()
    {
        // Find any other open tooltips and set them to hidden
        MemberSelectModel? openToolTip = FamilyMembers?.FirstOrDefault(x => x.IsToolTipVisible);
        // FirstOrDefault finds only the first open tooltip, which is enough while MemberSelected
        // keeps just one open.
        if (openToolTip is not null)
        {
            openToolTip.IsToolTipVisible = false;
        }
    }

    private void LogCloseToolTipHeapEvent()
    {
        if (IsAdultOrPediatricVisit)
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Member Selector Consult Tooltip Close", "core_virtual-care_member-selector-consult-tooltip-close", new Dictionary<string, string>
                            {
                                { "Context", PageType ?? string.Empty }
                            });
        }
        else
        {
            // Summaries mode logs under the after-visit event names.
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Member Selector After-Visit Tooltip Close", "core_virtual-care_member-selector-after-visit-tooltip-close", null);
        }
    }

    private void LogOpenToolTipHeapEvent()
    {
        if (IsAdultOrPediatricVisit)
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Member Selector Consult Tooltip Open", "core_virtual-care_member-selector-consult-tooltip-open", new Dictionary<string, string>
                            {
                                { "Context", PageType ?? string.Empty }
                            });
        }
        else
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Member Selector After-Visit Tooltip Open", "core_virtual-care_member-selector-after-visit-tooltip-open", null);
        }
    }

    private void GetMembersForAdultOrPediatric()
    {
        // Gets a list for selecting a member for adult or pediatric visit

        ObservableCollection<MemberSelectModel> familyList = []; // Creates a new empty list

        // True only for an adult visit whose PageType matches "Urgent Care" ignoring case; for
        // example "urgent care" with AdultVisit gives true, while the same text with
        // PediatricVisit gives false.
        bool isUrgentCareAdult = PageType != null &&
        PageType.Equals("Urgent Care", StringComparison.OrdinalIgnoreCase) &&
        MemberSelectionType == MemberSelectType.AdultVisit;

        // With no Family, FamilyMembers is not reassigned and keeps whatever value it had before.
        if (Family != null)
        {
            var primaryMember = Family.ToMember();
            primaryMember.FamilyRole = Family.FamilyRole; // Ensures the primary member is identified as Primary
            familyList.Add(new MemberSelectModel
            {
                Member = primaryMember,
                IsDisabled = !isUrgentCareAdult && Family.Age > 17,  //Members over 17 are disabled
                DisabledToolTipText = isUrgentCareAdult ? LocalizedString.Empty : new LocalizedString("VirtualCare_MemberSelect_Pediatric_ToolTip_Text")
            });

            // Dependents follow their own age rule in AddFamilyMembers, which ignores the
            // urgent-care flag, so a dependent over 17 is disabled even in urgent-care adult mode.
            AddFamilyMembers(familyList);
        }
    }

    private void GetMemberListForDischargeSummary()
    {
        // Gets a list for selecting a member for discharge summaries

        ObservableCollection<MemberSelectModel> allFamilyMembers = []; // Creates a new empty list

        if (Family != null)
        {
            // The role is copied from Family onto the converted member, as in the consultation
            // list.
            var primaryMember = Family.ToMember();
            primaryMember.FamilyRole = Family.FamilyRole; // Ensures the primary member is identified as Primary
            // In summaries mode the primary member is always selectable.
            allFamilyMembers.Add(new MemberSelectModel
            {
                Member = primaryMember,
                IsDisabled = false,
                DisabledToolTipText = LocalizedString.Empty
            });

            AddFamilyMembers(allFamilyMembers);
        }
    }

    /// <summary>
    /// Appends eligible dependents to the given list, then replaces FamilyMembers with a copy
    /// sorted on IsDisabled. OrderBy is stable and false sorts before true, so enabled rows stay in
    /// their order ahead of disabled ones; for example a disabled primary aged 40 with dependents
    /// aged 10 and 20 ends up as the 10-year-old, then the primary, then the 20-year-old.
    /// </summary>
    private void AddFamilyMembers(ObservableCollection<MemberSelectModel> familyList)
    {
        // When Family is null or has no dependents, the loop is skipped but FamilyMembers is still
        // set from the list passed in.
        if (Family != null && Family.FamilyMembers != null && Family.FamilyMembers.IsAny())
        {
            foreach (Models.Member? member in Family.FamilyMembers)
            {
                // Adds family members with an active medical plan to the list
                if (member != null)
                {
                    // HasActiveMedicalPlan is nullable, and both null and false leave the
                    // dependent out of the list.
                    if (member.HasActiveMedicalPlan != null && member.HasActiveMedicalPlan.Value)
                    {
                        familyList.Add(new MemberSelectModel
                        {
                            Member = member,
                            IsDisabled = member.Age > 17, //Members over 17 are disabled
                            DisabledToolTipText = IsAdultOrPediatricVisit
                            ? new LocalizedString("VirtualCare_MemberSelect_Consultation_ToolTip_Text")
                            : new LocalizedString("VirtualCare_MemberSelect_Summaries_ToolTip_Text")
                        });
                    }
                }
            }
        }

        // The check above checks whether the member has an active medical plan.
        // This orders enabled members, followed by any disabled members
        FamilyMembers = new(familyList.OrderBy(x => x.IsDisabled));
    }
}
