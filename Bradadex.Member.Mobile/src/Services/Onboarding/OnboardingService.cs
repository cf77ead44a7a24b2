/*
 * Decides whether a member should see the app's onboarding flow, loads the data its screens show,
 * and marks the flow complete on the member portal. ShouldViewOnboarding checks a debug preference
 * or feature flag and the family's eligibility before asking the portal, and it sets the PCP
 * suppression flag as it goes. LoadOnboardingData stores the family, starts the ID card load
 * without awaiting it, then awaits wellbeing limits and profile settings and caches them in public
 * properties for the screens. All three loads share one CancellationTokenSource. Failure,
 * CancelApiCalls and ResetOnboardingData all cancel it, but only ResetOnboardingData replaces it,
 * so call ResetOnboardingData before loading again.
 */
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services.Onboarding;

public class OnboardingService : BaseService, IOnboardingService
{
    /// <summary>
    /// Lazy, so the portal client is created only on first use: when ShouldViewOnboarding passes
    /// both gates, or when CompleteOnboardingAsync runs.
    /// </summary>
    private readonly Lazy<IMemberPortalClient> _memberPortalClient;
    private readonly IWellBeingService _wellBeingService;
    private readonly IAnalyticsService _analyticsService;
    private readonly ILogger<OnboardingService> _logger;
    private readonly IPreferences _preferences;
    private readonly IConfigService _configService;
    private readonly IFamilyService _familyService;
    private readonly IProfileAndSettingsService _profileAndSettingsService;
    private readonly Services.Authentication.IBradenoAuthenticationService _authenticationService;
    /// <summary>
    /// Token passed to the wellbeing, profile and ID card calls; once cancelled it stays cancelled
    /// until ResetOnboardingData swaps in a new one.
    /// </summary>
    private CancellationTokenSource _cts;

    public OnboardingService(
        IAnalyticsService analyticsService,
        Services.Authentication.IBradenoAuthenticationService authenticationService,
        ILogger<OnboardingService> logger,
        Lazy<IMemberPortalClient> memberPortalClient,
        IPreferences preferences,
        IConfigService configService,
        IWellBeingService wellBeingService,
        IFamilyService familyService,
        IProfileAndSettingsService profileAndSettingsService) : base(analyticsService, logger)
    {
        _memberPortalClient = memberPortalClient;
        _wellBeingService = wellBeingService;
        _analyticsService = analyticsService;
        _logger = logger;
        _preferences = preferences;
        _configService = configService;
        _familyService = familyService;
        _profileAndSettingsService = profileAndSettingsService;
        _authenticationService = authenticationService;
        _cts = new();
    }

    public ProfileAndSettings ProfileSettings { get; private set; }
    public WellBeingLimitsResultData WellBeingLimitsResultData { get; private set; }
    public IEnumerable<Models.IdCards.MediaContainer> IdCardInformation { get; private set; }
    /// <summary>
    /// Set true when LoadIdCardData starts and false in its finally block and in CancelApiCalls, so
    /// screens can watch it while the unawaited load runs.
    /// </summary>
    public bool IsIdCardLoading { get; set; }
    public bool ShouldSuppressKeyBenefits { get; set; }
    public bool ShouldSuppressIdCard { get; set; }
    public bool ShouldSuppressSelectPCP { get; set; }
    public Models.Family Family { get; set; }

    /// <summary>
    /// Returns true only when onboarding is enabled, the family is eligible and the portal's
    /// decision is true; the work runs inside the base CallAsync wrapper.
    /// </summary>
    public async Task<bool> ShouldViewOnboarding(Models.Family family)
    {
        _logger.LogDebug("OnboardingService.ShouldViewOnboarding started");
        return (await CallAsync<bool>(async () =>
        {
            ArgumentNullException.ThrowIfNull(family, nameof(family));

            if (IsOnboardingEnabled() && IsUserOnboardingEligible(family))
            {
                BradadexResult_onboardingNavigationResponse onboardingDecision =
                    await _memberPortalClient.Value.GetOnboardingNavigationAsync();
                // Comparing with true turns a null response or null Data into false.
                bool result = onboardingDecision?.Data?.ShouldViewOnboarding == true;


                // Set only on the eligible path and otherwise left as it was. The step is hidden
                // unless both the family service allows a PCP card and the portal reports NeedsPcP
                // as true; for example, an allowed card with NeedsPcP null still hides it.
                ShouldSuppressSelectPCP = !_familyService.ShouldMemberSeePcpCard(family) ||
                                          onboardingDecision?.Data?.NeedsPcP != true;

                _logger.LogDebug(
                    $"{nameof(OnboardingService)}.{nameof(ShouldViewOnboarding)} completed with result: {result}");
                return result;
            }

            _logger.LogDebug(
                $"{nameof(OnboardingService)}.{nameof(ShouldViewOnboarding)} completed with result: {false}");
            return false;
        }, nameof(ShouldViewOnboarding))).Value;
    }

    public async Task<bool> CompleteOnboardingAsync()
    {
        return (await CallAsync<bool>(async () =>
        {
            OnboardingTaskUpdateRequest onboardingTaskUpdateRequest = new()
            {
                OnboardingTask = "Onboarding",
                IsComplete = true
            };

            // The result is true once this update returns without throwing.
            await _memberPortalClient.Value.UpdateOnboardingTaskAsync(onboardingTaskUpdateRequest);

            return true;
        }, nameof(CompleteOnboardingAsync))).Value;
    }

    public async Task<bool> LoadOnboardingData(Models.Family family)
    {
        // Started before the try block so the finally block always finishes it, on success and on
        // failure alike.
        TransactionTracer transaction = _analyticsService.StartTransaction(GetType().Name ?? "", nameof(LoadOnboardingData));
        try
        {
            ArgumentNullException.ThrowIfNull(family, nameof(family));
            // Must be assigned before LoadIdCardData and CanSuppressKeyBenefits run, because both
            // read Family rather than the parameter.
            Family = family;
            // Fire-and-forget: the ID card load runs alongside the other calls and reports through
            // IsIdCardLoading and ShouldSuppressIdCard, not through this method's result.
            _ = LoadIdCardData(["M"]);

            // Both calls start here before either is awaited, so they run at the same time.
            var wellBeingLimitsResultDataTask = _wellBeingService.GetWellBeingLimitsAsync(_cts.Token);
            var profileAndSettingsTask =
                _profileAndSettingsService.GetProfileAndSettingsAsync(_cts.Token);

            _ = Task.WhenAll(wellBeingLimitsResultDataTask, profileAndSettingsTask);

            WellBeingLimitsResultData wellBeingLimitsResultData = await wellBeingLimitsResultDataTask;
            var profileAndSettings = await profileAndSettingsTask;

            // A missing result or a recorded exception on either call is turned into an exception,
            // so the catch block returns false.
            if (wellBeingLimitsResultData == null || profileAndSettings == null ||
                profileAndSettings.Value == null || profileAndSettings.Exception != null ||
                profileAndSettings.ApiException != null)
            {
                throw new Exception("wellbeing or profile failed");
            }

            ShouldSuppressKeyBenefits = CanSuppressKeyBenefits(wellBeingLimitsResultData);

            WellBeingLimitsResultData = wellBeingLimitsResultData;
            ProfileSettings = profileAndSettings?.Value;
            return true;
        }
        catch (Exception)
        {
            // Also cancels the ID card load if it is still running, and leaves the token cancelled
            // for later calls.
            _cts.Cancel();
            return false;
        }
        finally
        {
            transaction?.Finish();
        }
    }


    public void ResetOnboardingData()
    {
        ProfileSettings = null;
        WellBeingLimitsResultData = null;
        IdCardInformation = null;
        Family = null;
        IsIdCardLoading = false;
        ShouldSuppressKeyBenefits = false;
        ShouldSuppressIdCard = false;
        ShouldSuppressSelectPCP = false;
        _cts.Cancel();
        // A fresh source is needed because a cancelled one cannot be reset, and loads after this
        // would otherwise fail at once.
        _cts = new CancellationTokenSource();
    }

    public void CancelApiCalls()
    {
        _cts.Cancel();
        // Hides the ID card step, because its load may have been cut off.
        ShouldSuppressIdCard = true;
        IsIdCardLoading = false;
    }

    private bool IsUserOnboardingEligible(Models.Family family)
    {
        // Reads CurrentlyLoggedInUser directly, so a logged-in user is required.
        return family.IsActiveOrFutureEffective && !family.IsCHPHOH && !_authenticationService.CurrentlyLoggedInUser.IsNonMember;
    }

    private bool IsOnboardingEnabled()
    {
        // A stored debug preference overrides the feature flag; for example, a stored false hides
        // onboarding even when the flag is on.
        return _preferences.ContainsKey("DebugOnboardingEnabledPreference", null)
            ? _preferences.Get("DebugOnboardingEnabledPreference", false, null)
            : _configService.GetFeatureValue("AppOnboardingFlowEnabled");
    }

    private bool CanSuppressKeyBenefits(WellBeingLimitsResultData wellBeingLimitsResultData)
    {
        bool canMemberAccessWellBeingReimbursements =
            _familyService.CanMemberAccessWellBeingReimbursements(Family, wellBeingLimitsResultData);

        // True whenever the group is in MedicaidHARP or CHP. Otherwise true only when neither
        // inner clause holds. Example: an adult non-dependent outside CHP makes the second clause
        // true, so the result is false. A dependent aged 10 with a Medicare medical plan makes
        // both clauses false, so the result is true.
        bool canSuppress = !((Family?.HasMedicalMedicarePlan != true &&
                              canMemberAccessWellBeingReimbursements) ||
                             ((Family is null || !GroupConstants.CHP.Contains(Family?.GroupNumber)) &&
                              !(Family?.IsDependent is true && Family.Age < 18))) ||
                           GroupConstants.MedicaidHARP.Contains(Family?.GroupNumber) ||
                           GroupConstants.CHP.Contains(Family?.GroupNumber);

        return canSuppress;
    }

    private async Task LoadIdCardData(IEnumerable<string> allowedPlanTypes)
    {
        try
        {
            IsIdCardLoading = true;
            if (Family?.MemberId is null)
            {
                throw new Exception($"MemberId is not valid");
            }

            // Keeps plans whose category is allowed, counting a null category as empty, and orders
            // them by the position of the upper-cased category in PlanTabPreference.
            IEnumerable<Models.MemberPlan> idCardPlans = Family.Plans?
                .Where(p => allowedPlanTypes.Contains(p.ProductCat ?? string.Empty))
                .OrderBy(p => PlanTypeConstants.PlanTabPreference.IndexOf(p.ProductCat?.ToUpperInvariant() ?? string.Empty));

            if (idCardPlans == null || !idCardPlans.Any())
            {
                throw new Exception("Id card plan not available");
            }

            // The status match ignores case; with any pending plan, the cards below are stored
            // without validation, even an empty list.
            var hasPendingPlan = idCardPlans.Any(plan => string.Equals(
                plan.EligibilityStatus, "Pending Activation", StringComparison.OrdinalIgnoreCase));

            IEnumerable<string> allPlanCategories = idCardPlans.Select(x => x.ProductCat ?? string.Empty);
            IEnumerable<Models.IdCards.MediaContainer> idCardsInformation =
                await _familyService.GetIdCardsAsync(allPlanCategories, _cts.Token);

            // ValidateIdCards returns false for an empty list and throws for an unusable medical
            // card; both end in the catch block and hide the ID card step.
            if (hasPendingPlan is false && !ValidateIdCards(idCardsInformation))
            {
                throw new Exception("Id card not valid");
            }

            IdCardInformation = idCardsInformation;
        }
        catch (Exception ex)
        {
            // A failed ID card load only skips the ID card step; the wellbeing and profile loads go on.
            ShouldSuppressIdCard = true;
            _logger.LogError(ex,ex.Message);
        }
        finally
        {
            IsIdCardLoading = false;
        }
    }

    private bool ValidateIdCards(IEnumerable<Models.IdCards.MediaContainer> idCardInformationForThisPlan)
    {
        if (idCardInformationForThisPlan == null || !idCardInformationForThisPlan.Any())
        {
            // Only a null sequence throws here; an empty one goes on to return false.
            ArgumentNullException.ThrowIfNull(idCardInformationForThisPlan, nameof(idCardInformationForThisPlan));
            return false;
        }

        // Any card of plan type "M" fails when it has no document list or a document with a null
        // payload; cards of other types are not checked.
        bool hasMedicalMedicarePlan = idCardInformationForThisPlan.Any(x =>
            x.PlanType == "M" &&
            (x.Documents == null || x.Documents.Any(y => y?.Payload == null)));

        if (hasMedicalMedicarePlan)
        {
            throw new Exception("Payload on medical card was null. There is no image to display");
        }

        return true;
    }
}
