/*
 * Builds the Vision tab's service-category card from the family's vision plan and plan benefits,
 * and sends the card's button to a web view page. InitializeAsync expands the tab, loads the
 * family, then the plan benefits, then builds the card. CreateServiceCategoryModel reads both
 * Family and _planBenefits, so both must be loaded before it runs. The card's button is bound to
 * GoToEyeMedCommand, which looks up the same vision plan again to pick the web view type. Page
 * views and each expand or collapse of the tab log analytics events.
 */
namespace Bradadex.Member.Mobile.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Models;
using Models.Observables;
using Services;
using Services.Data.Abstractions;

/// <summary>
/// The view model for the Vision page.
/// </summary>
public partial class VisionViewModel : ViewModelBase
{
    // Injected services
    // ============================================
    private readonly ILocalizationManager _localizationManager;
    private readonly IFamilyService _familyService;

    /// <summary>
    /// Initializes a new instance of the VisionViewModel.
    /// </summary>
    /// <param name="analyticsService">The analytics service.</param>
    /// <param name="familyService">The family service.</param>
    /// <param name="communicationService">The communication service.</param>
    /// <param name="navigationService">The navigation service.</param>
    /// <param name="logger">The logger service.</param>
    /// <param name="localizationManager">The localization manager.</param>
    public VisionViewModel(IAnalyticsService analyticsService, IFamilyService familyService, ICommunicationService communicationService, INavigationService navigationService, ITestableLogger<VisionViewModel> logger, ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _localizationManager = localizationManager;
        _familyService = familyService;
        // The page starts in the loading state, and only the finally block in InitializeAsync
        // clears it.
        IsLoading = true;
    }

    /// <summary>
    /// Service category model
    /// </summary>
    [ObservableProperty]
    private ServiceCategory serviceCategoryModel;

    /// <summary>
    /// Expander tab property
    /// </summary>
    [ObservableProperty]
    private bool _isVisionTabExpanded = false;

    // Local Variables
    private PlanBenefits _planBenefits;

    /// <summary>
    /// Handles logging analytics event and navigating to the Manage Vision Benefits page.
    /// </summary>
    /// <returns>A task.</returns>
    [RelayCommand]
    private Task OnGoToEyeMed()
    {
        // The plan is matched on the literal "Vision" category. With no family, no plans or no
        // match, the command returns at once and logs no event.
        var planInfo = Family?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Vision");

        if (planInfo is null)
        {
            return Task.CompletedTask;
        }

        LogAnalyticsEvent("Vision (Mobile) - Click - Manage Vision Benefits Button", "core_vision_manage-vision-benefits-button");

        // planInfo is non-null at this point. Only a false IsMedicareEyeMed selects the EyeMed
        // page type; any other value selects EyeMedMedicare.
        var shellParams = new ShellNavigationQueryParameters
        {
            {
                "BaseWebViewPageType",
                planInfo?.IsMedicareEyeMed ?? true ? ViewModels.BaseWebViewViewModel.BaseWebViewPageType.EyeMedMedicare : ViewModels.BaseWebViewViewModel.BaseWebViewPageType.EyeMed
            }
        };

        return GoToAsync(nameof(Views.BaseWebViewPage), shellParams);
    }

    /// <summary>
    /// InitializeAsync used to make async network calls.
    /// </summary>
    public override async Task InitializeAsync()
    {
        try
        {
            // The generated setter raises OnIsVisionTabExpandedChanged only when the value
            // changes. The first initialize therefore logs an accordion-open event, because the
            // field starts false.
            IsVisionTabExpanded = true;

            // The family must load first because CreateServiceCategoryModel reads Family.Plans.
            await FetchFamilyAsync(false);

            // These benefits are used only to decide button visibility for DSNP or Medicare
            // families.
            _planBenefits = await _familyService.GetPlanBenefitsAsync(false);

            CreateServiceCategoryModel("Vision");
        }
        catch (Exception exc)
        {
            // Any failure is logged and swallowed. ServiceCategoryModel keeps its previous value,
            // which is null on a first run, so no card is shown.
            Logger.LogError(exc, "Error initializing VisionViewModel");
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Logs analytics, via <see cref="LogAnalyticsEvent"/>, when the page is visited by a user.
    /// </summary>
    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Vision (Mobile) - View - Vision Tab", "core_vision_view");
    }

    private void CreateServiceCategoryModel(string serviceCategory)
    {
        var visionPlan = Family?.Plans?.FirstOrDefault(x => x.ProductCatDesc == serviceCategory);

        bool showButton = false;

        if (visionPlan != null)
        {
            // For a DSNP or Medicare family, the button shows only when the first member's
            // matching plan info has IsCurrentEyeMedProductYear true. A null anywhere in that
            // chain gives false.
            if (Family?.IsDSNPOrMedicare ?? false)
            {
                showButton = _planBenefits?.MemberInformation?
                            .FirstOrDefault()?
                            .PlanInfo?
                            .FirstOrDefault(x => x.ProductCatDesc == serviceCategory)?.IsCurrentEyeMedProductYear ?? false;
            }
            else
            {
                if (visionPlan != null)
                {
                    // Because of the == false test, a null Family or a null flag leaves the button
                    // hidden. Otherwise a non-Medicare plan shows the button when
                    // CanVisionPlanBeManaged is true.
                    if (Family?.IsDSNPOrMedicare == false)
                    {
                        showButton = visionPlan.CanVisionPlanBeManaged;
                    }
                }
            }
        }

        if (visionPlan is not null)
        {
            // The label is produced by a delegate that inserts the localized vision name into the
            // manage-benefits text, instead of being stored as fixed text.
            LocalizedString buttonLabel = new LocalizedString(() =>
        {
            string localizedBenefitItem = _localizationManager.GetValue("BenefitsAndCoverage_Vision");
            return _localizationManager.GetValue("BenefitsAndCoverage_ManageBenefits", localizedBenefitItem);
        });

            // A card is built only when a vision plan exists; otherwise the existing
            // ServiceCategoryModel is left unchanged.
            ServiceCategoryModel = new VisionServiceCategory
            {
                Status = visionPlan.EligibilityStatus,
                EffectiveDate = visionPlan.EligibilityEffectiveDate,
                ContentList = new()
            {
                new(new LocalizedString("BenefitsAndCoverage_EffectiveDate"), new LocalizedString(() => visionPlan.EffectiveDate ?? string.Empty), FontAttributes.None),
                new(new LocalizedString("BenefitsAndCoverage_PlanYear"), new LocalizedString(() => visionPlan.PlanYearRange ?? string.Empty), FontAttributes.None),
            },
                ButtonLabel = buttonLabel,
                ShowButton = showButton,
                ButtonClickCommand = GoToEyeMedCommand,
                ButtonAutomationId = "btn_VisionView_ServiceCategoryExpander_Button"
            };
        }
    }

    /// <summary>
    /// Analytics triggered on each expander change event.
    /// </summary>
    /// <param name="value">True or false based on event.</param>
    partial void OnIsVisionTabExpandedChanged(bool value)
    {
        // Expanding the tab logs the open and plus-button names; collapsing it logs the close and
        // minus-button names.
        LogAnalyticsEvent(value ? "Vision (Mobile) - Click - Accordion Open Button" : "Vision (Mobile) - Click - Accordion Close Button",
                          value ? "core_vision_plus-button" : "core_vision_minus-button");
    }
}
