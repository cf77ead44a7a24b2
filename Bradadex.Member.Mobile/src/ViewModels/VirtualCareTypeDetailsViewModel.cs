/*
 * Shows the details page for one virtual care type, chosen by a Shell query value, and sends its
 * main button to the matching visit flow. Shell assigns the "VirtualCareType" query value to
 * PageType. InitializeAsync then fetches the family and, when PageType is not empty, builds the
 * care type model, pill colour and cost text from it. OnViewAppearing raises IsLoading and
 * InitializeAsync clears it. Each action handler except ButtonClick returns early while the flag
 * is set, so taps before loading finishes are ignored. ButtonClick picks a generated command from
 * the model's care type, and each command logs an analytics event before it navigates, opens a web
 * page or opens an app.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

[QueryProperty(nameof(PageType), "VirtualCareType")]
public partial class VirtualCareTypeDetailsViewModel : ViewModelBase
{
    /// <summary>
    /// The launcher opens the external web pages in the open commands, and the app store service
    /// opens the partner app for behavioral health and nutrition.
    /// </summary>
    private readonly ILauncher _launcher;
    /// <summary>
    /// Supplies the cost share strings that SetCostText reads lazily for each provider.
    /// </summary>
    private readonly IConfigService _configService;
    private readonly IAppStoreServices _appStoreServices;

    /// <summary>
    /// The toolkit generates public observable properties, such as PillColor and VirtualCostText,
    /// from these fields. The code below sets the properties so that bound views are notified.
    /// </summary>
    [ObservableProperty] public Color _pillColor;
    /// <summary>
    /// Starts as LocalizedString.Empty so bindings have a non-null value before SetCostText runs.
    /// </summary>
    [ObservableProperty] public LocalizedString _virtualCostText = LocalizedString.Empty;
    /// <summary>
    /// Set only in the Menopause Care branch of SetCostText, and only when the family has a group
    /// number.
    /// </summary>
    [ObservableProperty] public bool _shouldSeeMenopauseCareSupport;
    [ObservableProperty] public LocalizedString _toolTipText = LocalizedString.Empty;
    /// <summary>
    /// Stays null for an unrecognised PageType. ButtonClick then does nothing, and the tooltip and
    /// back events report an empty context.
    /// </summary>
    [ObservableProperty] public VirtualCareCareTypeModel _virtualCareTypeModel;
    /// <summary>
    /// Filled by Shell from the VirtualCareType query value. The switches below match it against
    /// exact display names.
    /// </summary>
    [ObservableProperty] public string _pageType;

    public VirtualCareTypeDetailsViewModel(
        IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        ILauncher launcher,
        IAppStoreServices appStoreServices,
        ITestableLogger<VirtualCareTypeDetailsViewModel> logger,
        IConfigService configService,
        IFamilyService familyService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _launcher = launcher;
        _configService = configService;
        _appStoreServices = appStoreServices;
    }

    public override async Task InitializeAsync()
    {
        // Awaited first because SetCostText reads Family. If Family is still null, the cost text
        // falls back to the zero-cost text.
        await FetchFamilyAsync(forceRefresh: true);

        // With no page type nothing is built, but IsLoading is still cleared below, so the actions
        // are not left blocked.
        if (!string.IsNullOrEmpty(PageType))
        {
            SetVirtualCareModelData();
            SetPillColor();
            SetCostText(PageType);
        }

        // Clears the flag raised in OnViewAppearing. Until this runs, the action commands return
        // without doing anything.
        IsLoading = false;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Raised on each appearance, so actions stay blocked until InitializeAsync clears it
        // again.
        IsLoading = true;
    }

    private void SetPillColor()
    {
        // Matching is exact and case-sensitive, unlike SetCostText. Any other value, for example
        // "urgent care", maps to the Transparent key.
        string pillColorKey = PageType switch
        {
            "Urgent Care" => "AlertWarning-50",
            "Pediatric & Adolescent Care" => "AlertWarning-50",
            "Everyday Health Care" => "AlertInfo-50",
            "Behavioral Health Care" => "Primary-Pill",
            "Nutrition and Diet" => "Primary-Pill",
            "Pregnancy Doula Support" => "Blue-50",
            "Menopause Care" => "Primary-Pill",
            _ => "Transparent",
        };

        // Looks the key up in the app resources and falls back to transparent when it is not
        // found.
        PillColor = ResourcesHelper.GetValue<Color>(pillColorKey, Colors.Transparent);
    }

    private void SetVirtualCareModelData()
    {
        // Each case also logs a page-view event. A value that matches no case leaves the model
        // unchanged and logs nothing.
        switch (PageType)
        {
            case "Urgent Care":
                VirtualCareTypeModel = new UrgentCareVirtualCareType();
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Urgent Care Page", "core_virtual-care_urgent-care-page-view", null);
                break;
            case "Everyday Health Care":
                VirtualCareTypeModel = new EverydayCareVirtualCareType();
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Everyday Health Care Page", "core_virtual-care_everyday-health-care-page-view", null);
                break;
            case "Pediatric & Adolescent Care":
                VirtualCareTypeModel = new PediatricAdolescentVirtualCareType();
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Pediatric and Adolescent Care Page", "core_virtual-care_pediatric-and-adolescent-care-page-view", null);
                break;
            case "Behavioral Health Care":
                VirtualCareTypeModel = new BehavioralHealthVirtualCareType();
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Behavioral Health Care Page", "core_virtual-care_behavioral-health-care-page-view", null);
                break;
            case "Nutrition and Diet":
                VirtualCareTypeModel = new NutritionDietVirtualCareType(null);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Nutrition and Diet Page", "core_virtual-care_nutrition-and-diet-page-view", null);
                break;
            case "Pregnancy Doula Support":
                VirtualCareTypeModel = new PregnancyDoulaSupportVirtualCareType();
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Pregnancy Doula Support Page", "core_virtual-care_pregnancy-doula-support-page-view", null);
                break;
            case "Menopause Care":
                VirtualCareTypeModel = new MenopauseVirtualCareType();
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Menopause Care Page", "core_virtual-care_menopause-care-page-view", null);
                break;
        }
    }

    private void SetCostText(string virtualCareType)
    {
        // A null HasCostShare is handled like a missing family: the else branch shows the
        // zero-cost text.
        if (Family != null && Family.HasCostShare != null)
        {
            // Every type starts from the zero-cost text, which is replaced only when the family
            // has a cost share.
            var sytanixCostText = new LocalizedString("VirtualCare_VisitCost_Text", 0);
            var galileoCostText = new LocalizedString("VirtualCare_VisitCost_Text", 0);
            var amWellCostText = new LocalizedString("VirtualCare_VisitCost_Text", 0);
            var nutritionDietCostText = new LocalizedString("VirtualCare_VisitCost_Text", 0);
            var pregnancyDoulaCostText = new LocalizedString("VirtualCare_VisitCost_Text", 0);
            var menopauseCareCostText = new LocalizedString("VirtualCare_VisitCost_Text", 0);


            if (Family.HasCostShare ?? false)
            {
                // The lambdas delay reading configuration until the text is evaluated. A missing
                // setting gives an empty string rather than null.
                sytanixCostText = new LocalizedString(() => _configService.GetSettingValue<string>("SYTANIXCostShare") ?? string.Empty);
                galileoCostText = new LocalizedString(() => _configService.GetSettingValue<string>("GalileoCostShare") ?? string.Empty);
                amWellCostText = new LocalizedString(() => _configService.GetSettingValue<string>("AmwellCostShare") ?? string.Empty);
                nutritionDietCostText = new LocalizedString(() => _configService.GetSettingValue<string>("NutritionDietCostShare") ?? string.Empty);
                pregnancyDoulaCostText = new LocalizedString(() => _configService.GetSettingValue<string>("PregnancyDoulaCostShare") ?? string.Empty);
            }

            // The checks are independent, but the names are distinct, so at most one assignment
            // applies. An unmatched type keeps the previous VirtualCostText, which is
            // LocalizedString.Empty on first load.
            if (virtualCareType.Equals("Urgent Care", System.StringComparison.OrdinalIgnoreCase) ||
                virtualCareType.Equals("Pediatric & Adolescent Care", System.StringComparison.OrdinalIgnoreCase))
            {
                VirtualCostText = sytanixCostText;
            }

            if (virtualCareType.Equals("Everyday Health Care", System.StringComparison.OrdinalIgnoreCase))
            {
                VirtualCostText = galileoCostText;
            }

            if (virtualCareType.Equals("Behavioral Health Care", System.StringComparison.OrdinalIgnoreCase))
            {
                VirtualCostText = amWellCostText;
            }

            if (virtualCareType.Equals("Nutrition and Diet", System.StringComparison.OrdinalIgnoreCase))
            {
                VirtualCostText = nutritionDietCostText;
            }

            if (virtualCareType.Equals("Pregnancy Doula Support", System.StringComparison.OrdinalIgnoreCase))
            {
                VirtualCostText = pregnancyDoulaCostText;
            }

            if (virtualCareType.Equals("Menopause Care", System.StringComparison.OrdinalIgnoreCase))
            {
                // Menopause starts from the zero-cost text whether or not the family has a cost
                // share, because no configuration lookup was set up for it above.
                VirtualCostText = menopauseCareCostText;
                // With no group number, the zero-cost text stays and the support flag keeps its
                // prior value.
                if (Family.GroupNumber != null)
                {
                    // Members of the listed groups see the support section and keep the zero-cost
                    // text. For example, a group number not in the set gives false, so the lines
                    // below switch to the configured menopause cost and set the tooltip.
                    ShouldSeeMenopauseCareSupport = MenopauseCareSupportGroups.MedicaidHARPDSNP.Contains(Family.GroupNumber);
                    if (!ShouldSeeMenopauseCareSupport)
                    {
                        VirtualCostText = new LocalizedString(() => _configService.GetSettingValue<string>("MenopauseCareCostShare") ?? string.Empty);
                        ToolTipText = new LocalizedString("VirtualCare_MenopauseCare_Tooltip_Text");
                    }
                }
            }
        }
        else
        {
            VirtualCostText = new LocalizedString("VirtualCare_VisitCost_Text", 0);
        }
    }

    /// <summary>
    /// Generated as ButtonClickCommand. It checks no loading flag itself, because each command it
    /// calls does. Urgent and pediatric care share the visits flow, and behavioral health and
    /// nutrition share the partner app. The care type is passed through so the handler can log the
    /// right event.
    /// </summary>
    [RelayCommand]
    private async Task ButtonClick()
    {
        if (VirtualCareTypeModel != null)
        {
            var careType = VirtualCareTypeModel.VirtualCareType;
            if (careType.Equals(VirtualCareType.UrgentCare) ||
                        careType.Equals(VirtualCareType.PediatricAdolescentCare))
            {
                await HandleVisitsNavigationCommand.ExecuteAsync(careType);
            }

            if (careType.Equals(VirtualCareType.EverydayCare))
            {
                await OpenGalileoCommand.ExecuteAsync(null);
            }

            if (careType.Equals(VirtualCareType.BehavioralHealthCare) ||
                        careType.Equals(VirtualCareType.NutritionAndDiet))
            {
                await OpenAmwellCommand.ExecuteAsync(careType);
            }

            if (careType.Equals(VirtualCareType.PregnancyDoulaSupport))
            {
                await OpenMaeLoginCommand.ExecuteAsync(null);
            }

            if (careType.Equals(VirtualCareType.MenopauseCare))
            {
                await OpenElektraCommand.ExecuteAsync(null);
            }
        }
    }

    [RelayCommand]
    private async Task HandleVisitsNavigation(VirtualCareType careType)
    {
        if (IsLoading)
        {
            return;
        }

        // Any type other than urgent care is logged as pediatric care, since ButtonClick sends
        // only these two types here.
        if (careType == VirtualCareType.UrgentCare)
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Urgent Care Start Your Visit Button", "core_virtual-care_urgent-care-start-your-visit-button", null);
        }
        else
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Pediatric and Adolescent Care Start Your Visit Button", "core_virtual-care_pediatric-and-adolescent-care_start-your-visit-button", null);
        }

        // Members with no role or the dependent role go straight to the phone number page with
        // their own Mpi, or an empty value if it is missing. Any other role, or a null Family,
        // goes to member selection.
        if (Family != null && (Family.FamilyRole == null || Family.FamilyRole.Equals(("Dependent"))))
        {
            var parameters = new ShellNavigationQueryParameters
            {
                { "MemberMpi", !string.IsNullOrEmpty(Family.Mpi) ? Family.Mpi : string.Empty }
            };

            await GoToAsync("VisitPhoneNumberPage", parameters);
        }
        else
        {
            // The prompt follows the care type. PageType is passed on under the same
            // VirtualCareType key that this page reads.
            var prompt = (careType.Equals(VirtualCareType.UrgentCare))
                ? MemberSelectType.UrgentCare
                : MemberSelectType.PedAdolCare;

            var parameters = new ShellNavigationQueryParameters
            {
                { "MemberSelectPagePrompt", prompt },
                { "VirtualCareType", PageType ?? string.Empty},
            };

            await GoToAsync("MemberSelectPage", parameters);
        }
    }

    [RelayCommand]
    private async Task OpenGalileo()
    {
        if (IsLoading)
        {
            return;
        }

        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Everyday Health Care Talk to Doctor Button", "core_virtual-care_everyday-healthcare-talk-to-doctor-button", null);
        // Opens a fixed partner link in the launcher after logging the click.
        await _launcher.OpenAsync(new Uri("https://galileohealth.com/dl/welcome?partner-id=bradadex"));
    }

    [RelayCommand]
    private async Task OpenMaeLogin()
    {
        if (IsLoading)
        {
            return;
        }

        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Pregnancy Doula Support Schedule Visit Button", "core_virtual-care_pregnancy-doula-support-schedule-visit-button", null);
        // Opens a fixed partner login page after logging the click.
        await _launcher.OpenAsync(new Uri("https://www.meetmae.com/login"));
    }

    [RelayCommand]
    private async Task OpenAmwell(VirtualCareType careType)
    {
        if (IsLoading)
        {
            return;
        }

        // Unlike the other open commands, this one holds IsLoading while the app opens, so further
        // taps are ignored until it returns. The care type only selects which analytics event is
        // logged; both types open the same app.
        IsLoading = true;
        if (careType == VirtualCareType.BehavioralHealthCare)
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Behavioral Health Care Start With MyVisitNow Button", "core_virtual-care_everyday-healthcare-start-with-myvisitnow-button", null);
        }
        else
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Nutrition and Diet Start With MyVisitNow Button", "core_virtual-care_nutrition-and-diet-start-with-myvisitnow-button", null);
        }

        await _appStoreServices.OpenAppAsync(AffiliateApps.MyVisitNow);
        IsLoading = false;
    }

    [RelayCommand]
    private async Task OpenElektra()
    {
        if (IsLoading)
        {
            return;
        }

        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Menopause Care Go to Elektra Button", "core_virtual-care_menopause-care-go-to-elektra-button", null);
        await _launcher.OpenAsync(new Uri("https://www.elektrahealth.com/lp/bradadex/"));
    }

    [RelayCommand]
    private void OnTooltipExpanded()
    {
        // The context is the model's care type text, or empty when no model was built.
        var properties = new Dictionary<string, string>
        {
            { "Context", VirtualCareTypeModel?.CareType?.Value ?? string.Empty }
        };

        LogAnalyticsEvent("Virtual Care (Mobile) - Click - Open Secondary Page Tooltip", "core_virtual-care_secondary-page-tooltip-open", properties);
    }
    
    [RelayCommand]
    private void OnTooltipCollapsed()
    {
        // Uses the same context value as the expand event, so opens and closes can be paired.
        var properties = new Dictionary<string, string>
        {
            { "Context", VirtualCareTypeModel?.CareType?.Value ?? string.Empty }
        };

        LogAnalyticsEvent("Virtual Care (Mobile) - Click - Close Secondary Page Tooltip", "core_virtual-care_secondary-page-tooltip-close", properties);
    }

    public override async Task Back()
    {
        // Logs the back event with the same context as the tooltip events, then pops this page off
        // the navigation stack.
        var properties = new Dictionary<string, string>
        {
            { "Context", VirtualCareTypeModel?.CareType?.Value ?? string.Empty }
        };

        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Secondary Page Back Arrow", "core_virtual-care_secondary-page-back-arrow", properties);
        await NavigationService.PopAsync();
    }
}
