/*
 * Carries feature switches as plain strings, one property per feature, with several features also
 * having a V2 counterpart. Nothing in the class parses or checks these strings, so any meaning
 * such as on or off comes from the code that reads them.
 */
namespace Bradadex.Member.Mobile.Models.Config;

public class FeatureManagement
{
    public string PostMinVPDashboardEnabled { get; set; }
    public string PaymentCenterEnabled { get; set; }
    /// <summary>
    /// Each V2 property is a separate string from its unsuffixed partner, so setting one leaves the
    /// other unchanged. An unset property stays null because the class has no initializers or
    /// defaults.
    /// </summary>
    public string PaymentCenterEnabledV2 { get; set; }
    public string ProfileAndSettingsEnabled { get; set; }
    public string ProfileAndSettingsEnabledV2 { get; set; }
    public string PreventiveCareRemindersEnabled { get; set; }
    public string PreventiveCareRemindersEnabledV2 { get; set; }
    public string ContactUsPhoneNumberVisible { get; set; }
    public string ContactUsPhoneNumberVisibleV2 { get; set; }
    public string AppStoreReviewsEnabled { get; set; }
    public string SecureMessagingEnabled { get; set; }
    public string DocumentCenterEnabled { get; set; }
    public string EstimateTreatmentCostsEnabled { get; set; }
    public string MedicaidRecertRemindersEnabled { get; set; }
    public string DrugCostPharmacySearchEnabled { get; set; }
    public string WellBeingEnabled { get; set; }
    public string MultilingualEnabled { get; set; }
    public string PCPEnabled { get; set; }
    public string AppOnboardingFlowEnabled { get; set; }
    public string VirtualCareEnabledV2 { get; set; }
    public string VitalityEnabled { get; set; }
    public string FlexCardEnabled { get; set; }
    public string PushNotificationEnabled { get; set; }
    public string CVSEnhancementsEnabled { get; set; }
    public string LittleFootprintsEnabled { get; set; }
    public string CHPPostLoginEnabled { get; set; }
}
