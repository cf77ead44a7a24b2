/*
 * Drives the virtual care landing page. InitializeAsync loads base data and the family record at
 * the same time, then sets which cards are visible from plan product IDs and the group number. On
 * the first visit it also flags dependents aged 18 or older who are not spouses. IsFirstVisit is
 * state shared by both lifecycle methods: OnViewAppearing turns on the loading flags only while it
 * is true, and InitializeAsync clears it once everything is set. The "VirtualCare" feature flag
 * picks the analytics page name and, in GoToNextVirtualCarePage, whether a card opens a category
 * page or the generic type-details page.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class VirtualCareViewModel(
    IAnalyticsService analyticsService, IBackgroundService backgroundService, ICommunicationService communicationService, IConnectivity connectivity,
    ITestableLogger<VirtualCareViewModel> logger, IMessengerWrapper messengerWrapper, INavigationService navigationService, IConfigService configService,
    IFamilyService familyService, ISytanixService sytanixService, IWebViewService webViewService)
    : VirtualCareViewModelBase(analyticsService, backgroundService, communicationService, connectivity, sytanixService, webViewService,  logger, messengerWrapper, navigationService, configService, familyService)
{

    [ObservableProperty]
    private bool _isNavigatingFrom;

    [ObservableProperty]
    private bool _shouldSeeBehavioralHealth = true;

    [ObservableProperty]
    private bool _memberHasCostShare;
    
    [ObservableProperty]
    private bool _isEighteenPlusNonSpouseDependent;

    /// <summary>
    /// Starts true and is cleared at the end of the first InitializeAsync, so the loading flags in
    /// OnViewAppearing and the dependent check run only before that point.
    /// </summary>
    [ObservableProperty]
    private bool _isFirstVisit = true;

    /// <summary>
    /// Starts true so the page shows its loading state until the first InitializeAsync finishes.
    /// </summary>
    [ObservableProperty]
    private bool _isVirtualCareLoading = true;

    [ObservableProperty]
    private bool _shouldSeeNutritionAndDiet = true;

    [ObservableProperty]
    private bool _shouldSeePregnancyDoulaSupport;

    // The list of plans for which the Behavioral Health and Nutrition and Diet cards are hidden.
    private readonly IReadOnlyList<string> _plansThatDontCoverVirtualCare = new List<string> 
    { 
        "EARNOF1A", "PARNOF3B", "PARNOF4B"
    };

    public override async Task InitializeAsync()
    {
        // Both tasks must finish before Family is read below. If either one throws, the exception
        // surfaces here, and the visibility and loading flags are left as they were.
        await Task.WhenAll(
            base.InitializeAsync(),
            FetchFamilyAsync(false)            
        );

        // The card is hidden when any plan's ProductId is in the excluded list. For example, plans
        // "EARNOF1A" and "X" give Any = true, so the card is hidden. A null Family or Plans falls
        // through ?? to false, so the card is shown.
        ShouldSeeBehavioralHealth = !(Family?.Plans?.Any(plan => plan.ProductId != null && _plansThatDontCoverVirtualCare.Contains(plan.ProductId)) ?? false);

        // Uses the same test as Behavioral Health, so the two cards are always hidden or shown
        // together.
        ShouldSeeNutritionAndDiet = !(Family?.Plans?.Any(plan => plan.ProductId != null && _plansThatDontCoverVirtualCare.Contains(plan.ProductId)) ?? false);

        // The card is shown only when the family's group number appears in one of the two group
        // lists.
        ShouldSeePregnancyDoulaSupport = PregnancyDoulaSupportGroups.MedicaidHARP.Contains(Family?.GroupNumber) || PregnancyDoulaSupportGroups.EP.Contains(Family?.GroupNumber);

        // The dependent flag is computed only on the first visit, so later initializations keep
        // the first result.
        if (IsFirstVisit)
        {
            IsEighteenPlusNonSpouseDependent = false;
            // Age > 17 means 18 or older. A dependent aged 18 in the role "Child" sets the flag,
            // while a "Spouse" of any age does not. IsDependent must equal true for the flag to be
            // set.
            if (Family != null && Family.IsDependent == true && Family.Age > 17 && Family.FamilyRole != "Spouse")
            {
                IsEighteenPlusNonSpouseDependent = true;
            }
        }

        // The loading flags are cleared only after every visibility flag is set, so the view never
        // shows the cards with their starting defaults.
        IsLoading = false;
        IsVirtualCareLoading = false;
        IsFirstVisit = false;
    }

    /// <summary>
    /// Run by VirtualCarePage once it has loaded.
    /// </summary>
    public Task InitializePageAsync() => InitializeAsync();

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        // After the first initialization, returning to the page does not show the loading state
        // again.
        if (IsFirstVisit)
        {
            IsLoading = true;
            IsVirtualCareLoading = true;
        }
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        // The same "VirtualCare" flag also selects category routing in GoToNextVirtualCarePage, so
        // the page-view name matches the layout the member sees.
        if(_configService.GetFeatureValue("VirtualCare"))
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - View - Virtual Care Lobby Page", "core_virtual-care_lobby-page-view");
        }
        else
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - View - Virtual Care Landing Page", "core_virtual-care_landing-page-view");
        }
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Back Arrow Button", "core_virtual-care_back-button");
    }

    [RelayCommand]
    private async Task GoToNextVirtualCarePage(string parameter)
    {
        // The flag is read on every tap, so a changed config value takes effect on the next card
        // selection.
        bool useAmwellCategoryOrder = _configService.GetFeatureValue("VirtualCare");

        // The parameter must match a case label exactly. Any other value logs nothing and does not
        // navigate. "Women's Care" only acts when the feature flag is on.
        switch (parameter)
        {
            case "Urgent Care":
                await NavigateToVirtualCareTypePageAndLogHeapEvent(
                    "Urgent Care",
                    "VirtualCare (Mobile) - Click - Urgent Care Card", 
                    "core_virtual-care_urgent-care-card");
            
                break;

            case "Everyday Health Care":
                if (useAmwellCategoryOrder)
                {
                    // In category mode, this card opens its own page without going through the
                    // type-details route.
                    LogAnalyticsEvent("VirtualCare (Mobile) - Click - 24/7 Care Category Card", "core_virtual-care_24/7-care-category-card");
                    await GoToAsync("EverydayVirtualCarePage");
                }
                else
                {
                    await NavigateToVirtualCareTypePageAndLogHeapEvent(
                        "Everyday Health Care",
                        "VirtualCare (Mobile) - Click - Everyday Health Care Card", 
                        "core_virtual-care_everyday-health-care-card");
                }

                break;

            case "Behavioral Health Care":
                if (useAmwellCategoryOrder)
                {
                    LogAnalyticsEvent("VirtualCare (Mobile) - Click - Behavioral Health Category Card", "core_virtual-care_behavioral-health-category-card");
                    await GoToAsync("BehavioralHealthCarePage");
                }
                else
                {
                    await NavigateToVirtualCareTypePageAndLogHeapEvent(
                        "Behavioral Health Care",
                        "VirtualCare (Mobile) - Click - Behavioral Health Care Card", 
                        "core_virtual-care_behavioral-health-care-card");
                }

                break;

            case "Pediatric & Adolescent Care":
                await NavigateToVirtualCareTypePageAndLogHeapEvent(
                    "Pediatric & Adolescent Care",
                    "VirtualCare (Mobile) - Click - Pediatric and Adolescent Care Card", 
                    "core_virtual-care_pediatric-and-adolescent-care-card");
            
                break;

            case "Nutrition and Diet":
                if(useAmwellCategoryOrder)
                {
                    // A member with cost share sees the configured "NutritionDietCostShare" text.
                    // Otherwise, including when Family is null, the cost shows as "$0".
                    var nutritionCost = Family?.HasCostShare == true 
                        ? $"{_configService.GetSettingValue<string>("NutritionDietCostShare")}" 
                        : "$0";

                    LogAnalyticsEvent("VirtualCare (Mobile) - Click - Nutrition Category Card", "core_virtual-care_nutrition-category-card");

                    var buttonText = new LocalizedString("VirtualCare_NutritionDiet_ScheduleVisit");

                    // The vendor card is built here and passed as a navigation object, so the V2
                    // details page gets a ready model instead of only the type name.
                    var card = new VendorModel
                    {
                        ImageName = "amwell_icon",
                        VendorName = "Amwell",
                        VisitImage = "video_camera",
                        ButtonText = buttonText.Value,
                        VisitCost = new LocalizedString("VirtualCare_NutritionDiet_PillText", nutritionCost)
                    };

                    var parameters = new ShellNavigationQueryParameters
                    {
                        { "VirtualCareType", "Nutrition and Diet" },
                        { "VendorCard", card }
                    };

                    // Goes to the V2 details page with both the type and the card, unlike the
                    // other cases, which use NavigateToVirtualCareTypePageAndLogHeapEvent.
                    await GoToAsync("VirtualCareTypeDetailsV2Page", parameters);
                }
                else
                {
                    await NavigateToVirtualCareTypePageAndLogHeapEvent(
                        "Nutrition and Diet",
                        "VirtualCare (Mobile) - Click - Nutrition and Diet Card", 
                        "core_virtual-care_nutrition-and-diet-card");
                }

                break;

            case "Pregnancy Doula Support":
                await NavigateToVirtualCareTypePageAndLogHeapEvent(
                    "Pregnancy Doula Support",
                    "VirtualCare (Mobile) - Click - Pregnancy Doula Support Card", 
                    "core_virtual-care_pregnancy-doula-support-card");

                break;

            case "Menopause Care":
                await NavigateToVirtualCareTypePageAndLogHeapEvent(
                    "Menopause Care",
                    "VirtualCare (Mobile) - Click - Menopause Care Card", 
                    "core_virtual-care_menopause-care-card");

                break;

            case "Women's Care":
                if (useAmwellCategoryOrder)
                {
                    LogAnalyticsEvent("VirtualCare (Mobile) - Click - Women's Health Category Card", "core_virtual-care_women's-health-category-card");
                    await GoToAsync("WomensHealthPage");
                }
                break;
        }
    }

    /// <summary>
    /// Shared path for cards without category pages. It logs the given event, then opens
    /// VirtualCareTypeDetailsPage with the care type as the "VirtualCareType" query parameter.
    /// </summary>
    private async Task NavigateToVirtualCareTypePageAndLogHeapEvent(string virtualCareType, string heapEventName, string heapUxTarget)
    {
        // Logged before navigation, so the click is recorded even if GoToAsync fails.
        LogAnalyticsEvent(heapEventName, heapUxTarget);

        var parameters = new ShellNavigationQueryParameters
        {
            { "VirtualCareType", virtualCareType }
        };

        await GoToAsync("VirtualCareTypeDetailsPage", parameters);
    }

    [RelayCommand]
    private async Task HandleSummariesNavigation(string selectViewText)
    {
        // Skips navigation while the view model is busy, so repeated taps during an operation do
        // not start another navigation.
        if (IsBusy)
            return;

        await NavigateToSummaries();
    }

}
