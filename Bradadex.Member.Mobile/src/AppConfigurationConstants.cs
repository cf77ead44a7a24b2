/*
 * Names the configuration keys and section names the app reads, so every reader shares one
 * spelling. Most members use nameof, which makes each value the member's own identifier at compile
 * time. Renaming such a member therefore also changes the key it looks up, and the configuration
 * source must change with it. The few literal members, such as the section name, the version and
 * the header strings, keep their text when renamed.
 */
namespace Bradadex.Member.Mobile;

public static class AppConfigurationConstants
{
    public const string AzureB2C_SectionName = "AzureB2C";
    public const string ClaimsInitialThresholdInYears = nameof(ClaimsInitialThresholdInYears);
    /// <summary>
    /// Azure API Management reads a subscription key from a header of this name;
    /// MemberPortalApiSubscriptionHeader holds the same text, so both name one header.
    /// </summary>
    public const string ConfigApiSubscriptionHeader = "Ocp-Apim-Subscription-Key";
    /// <summary>
    /// A fixed literal value, not a key name like the nameof members around it.
    /// </summary>
    public const string ConfigVersion = "V1";
    public const string FeatureManagement = "FeatureManagement";
    public const string InvoiceGoLiveDate = nameof(InvoiceGoLiveDate);
    public const string MemberPortalApiSubscriptionHeader = "Ocp-Apim-Subscription-Key";
    public const string MemberPortalLoginUrl = nameof(MemberPortalLoginUrl);
    public const string PaymentsConfig = nameof(PaymentsConfig);
    public const string SnackBarTimeout = nameof(SnackBarTimeout);
    public const string FindADrUrl = nameof(FindADrUrl);
    public const string CVSUrl = nameof(CVSUrl);
    public const string CommercialEyeMedUrl = nameof(CommercialEyeMedUrl);
    public const string MedicareEyeMedUrl = nameof(MedicareEyeMedUrl);
    public const string TreatmentCostsUrl = nameof(TreatmentCostsUrl);
    public const string DentaQuestUrl = nameof(DentaQuestUrl);
    public const string NationsUrl = nameof(NationsUrl);
    public const string AlegeusUrl = nameof(AlegeusUrl);
    
    /// <summary>
    /// Cost-share keys, one per vendor; each value is its member name, e.g. SYTANIXCostShare keeps
    /// its capital letters in the key.
    /// </summary>
    public const string SYTANIXCostShare = nameof(SYTANIXCostShare);
    public const string GalileoCostShare = nameof(GalileoCostShare);
    public const string AmwellCostShare = nameof(AmwellCostShare);
    public const string NutritionDietCostShare = nameof(NutritionDietCostShare);
    public const string PregnancyDoulaCostShare = nameof(PregnancyDoulaCostShare);
    public const string MenopauseCareCostShare = nameof(MenopauseCareCostShare);
    
    public const string AptihealthCostShare = nameof(AptihealthCostShare);
    public const string ArrayCostShare = nameof(ArrayCostShare);
    public const string BraveCostShare = nameof(BraveCostShare);
    public const string CharlieHealthCostShare = nameof(CharlieHealthCostShare);
    public const string ValeraCostShare = nameof(ValeraCostShare);
    public const string OpheliaCostShare = nameof(OpheliaCostShare);
    public const string CorporateLactationServicesCostShare = nameof(CorporateLactationServicesCostShare);
    public const string AmwellLactationServicesCostShare = nameof(AmwellLactationServicesCostShare);

    /// <summary>
    /// Environment names; each value is the short upper-case identifier itself.
    /// </summary>
    public const string ITS = nameof(ITS);
    public const string ACC = nameof(ACC);
    public const string PROD = nameof(PROD);

    public const string MFAEnabled = nameof(MFAEnabled);

    /// <summary>
    /// Written as a literal, but the text equals nameof(FileSizeLimit), so it behaves like the
    /// members around it.
    /// </summary>
    public const string FileSizeLimit = "FileSizeLimit";
    
    public const string PolicyUpdateEmail = nameof(PolicyUpdateEmail);
    public const string PolicyUpdatePassword = nameof(PolicyUpdatePassword);
    public const string AppOnboardingFlowEnabled = nameof(AppOnboardingFlowEnabled);
    public const string PushNotificationEnabled = nameof(PushNotificationEnabled);

    public const string CheckOrderStatusUrl = nameof(CheckOrderStatusUrl);
    public const string RefillCVSUrl = nameof(RefillCVSUrl);
    /// <summary>
    /// Shares its name with NavigationConstants.NationsBenefitsUrl, but this one holds only a key
    /// name while that one holds an address, so the two are not interchangeable.
    /// </summary>
    public const string NationsBenefitsUrl = nameof(NationsBenefitsUrl);
    public const string VitalityUrl = nameof(VitalityUrl);
    /// <summary>
    /// These hold the names under which the endpoint and key are stored, not the endpoint or key
    /// themselves.
    /// </summary>
    public const string MemberPortalApiEndpoint = nameof(MemberPortalApiEndpoint);
    public const string MemberPortalApiSubscriptionKey = nameof(MemberPortalApiSubscriptionKey);
    public const string MemberPortalApiPreviewEndpoint = nameof(MemberPortalApiPreviewEndpoint);
    public const string SytanixEnv = nameof(SytanixEnv);
    public const string CVSDrugListUrl = nameof(CVSDrugListUrl);

    /// <summary>
    /// Feature names; like the keys above, each value is its own identifier, e.g. CHPPostLogin
    /// yields the text CHPPostLogin.
    /// </summary>
    public const string WellBeing = nameof(WellBeing);
    public const string Multilingual = nameof(Multilingual);
    public const string ProfileAndSettings = nameof(ProfileAndSettings);
    public const string PrimaryCareProvider = nameof(PrimaryCareProvider);
    public const string VirtualCare = nameof(VirtualCare);
    public const string Vitality = nameof(Vitality);
    public const string FlexCard = nameof(FlexCard);
    public const string CVSEnhancements = nameof(CVSEnhancements);
    public const string LittleFootprints = nameof(LittleFootprints);
    public const string CHPPostLogin = nameof(CHPPostLogin);
}
