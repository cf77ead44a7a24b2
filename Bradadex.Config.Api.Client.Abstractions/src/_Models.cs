
namespace Bradadex.Config.Api.Client.Abstractions
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class AlertManagement
    {
        [Newtonsoft.Json.JsonProperty("dashboardAlertEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DashboardAlertEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("dashboardAlertUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DashboardAlertUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentsAlertEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PaymentsAlertEnabled { get; set; }
    }

}

namespace Bradadex.Config.Api.Client.Abstractions
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class FeatureManagement
    {
        [Newtonsoft.Json.JsonProperty("postMinVPDashboardEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PostMinVPDashboardEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentCenterEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PaymentCenterEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentCenterEnabledV2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PaymentCenterEnabledV2 { get; set; }

        [Newtonsoft.Json.JsonProperty("profileAndSettingsEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProfileAndSettingsEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("profileAndSettingsEnabledV2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProfileAndSettingsEnabledV2 { get; set; }

        [Newtonsoft.Json.JsonProperty("preventiveCareRemindersEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PreventiveCareRemindersEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("preventiveCareRemindersEnabledV2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PreventiveCareRemindersEnabledV2 { get; set; }

        [Newtonsoft.Json.JsonProperty("contactUsPhoneNumberVisible", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ContactUsPhoneNumberVisible { get; set; }

        [Newtonsoft.Json.JsonProperty("contactUsPhoneNumberVisibleV2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ContactUsPhoneNumberVisibleV2 { get; set; }

        [Newtonsoft.Json.JsonProperty("appStoreReviewsEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AppStoreReviewsEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("secureMessagingEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SecureMessagingEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("documentCenterEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DocumentCenterEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("estimateTreatmentCostsEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EstimateTreatmentCostsEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("medicaidRecertRemindersEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MedicaidRecertRemindersEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("drugCostPharmacySearchEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DrugCostPharmacySearchEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("wellBeingEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string WellBeingEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("multilingualEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MultilingualEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("pcpEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PcpEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("appOnboardingFlowEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AppOnboardingFlowEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("virtualCareEnabledV2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string VirtualCareEnabledV2 { get; set; }

        [Newtonsoft.Json.JsonProperty("pushNotificationEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PushNotificationEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("vitalityEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string VitalityEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("flexCardEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FlexCardEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("chpPostLoginEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ChpPostLoginEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("cvsEnhancementsEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CvsEnhancementsEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("littleFootprintsEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LittleFootprintsEnabled { get; set; }

        [Newtonsoft.Json.JsonProperty("donateForLifeEnabled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DonateForLifeEnabled { get; set; }
    }

}
