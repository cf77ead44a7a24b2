namespace Bradadex.Config.Api.Client.Abstractions
{
#pragma warning disable

    /// <summary>
    /// Mobile Login Config response data.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class MobileConfigResponse
    {
        [Newtonsoft.Json.JsonProperty("app_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? App_id { get; set; }

        [Newtonsoft.Json.JsonProperty("claimsInitialThresholdInYears", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ClaimsInitialThresholdInYears { get; set; }

        [Newtonsoft.Json.JsonProperty("configVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ConfigVersion { get; set; }

        [Newtonsoft.Json.JsonProperty("featureManagement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FeatureManagement? FeatureManagement { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentsConfig", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PaymentsConfig? PaymentsConfig { get; set; }

        [Newtonsoft.Json.JsonProperty("memberPortalApiEndpoint", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MemberPortalApiEndpoint { get; set; }

        [Newtonsoft.Json.JsonProperty("memberPortalApiPreviewEndpoint", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MemberPortalApiPreviewEndpoint { get; set; }

        [Newtonsoft.Json.JsonProperty("memberPortalApiSubscriptionKey", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MemberPortalApiSubscriptionKey { get; set; }

        [Newtonsoft.Json.JsonProperty("memberPortalLoginUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MemberPortalLoginUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("snackBarTimeout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SnackBarTimeout { get; set; }

        [Newtonsoft.Json.JsonProperty("invoiceGoLiveDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? InvoiceGoLiveDate { get; set; }

        [Newtonsoft.Json.JsonProperty("sytanixEnv", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SytanixEnv { get; set; }

        [Newtonsoft.Json.JsonProperty("sytanixUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SytanixUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("googleMapsKey", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? GoogleMapsKey { get; set; }

        [Newtonsoft.Json.JsonProperty("alegeusUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? AlegeusUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("commercialEyeMedUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CommercialEyeMedUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("cvsUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CvsUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("dentaQuestUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DentaQuestUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("medicareEyeMedUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MedicareEyeMedUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("nationsUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NationsUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("treatmentCostsUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TreatmentCostsUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("libertyDentalSSOLink", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LibertyDentalSSOLink { get; set; }

        [Newtonsoft.Json.JsonProperty("amwellCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? AmwellCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("aptihealthCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? AptihealthCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("arrayCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ArrayCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("braveCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BraveCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("charlieHealthCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CharlieHealthCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("galileoCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? GalileoCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("menopauseCareCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MenopauseCareCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("nutritionDietCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NutritionDietCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("opheliaCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OpheliaCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("pregnancyDoulaCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PregnancyDoulaCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("sytanixCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SytanixCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("valeraCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ValeraCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("corporateLactationServicesCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CorporateLactationServicesCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("amwellLactationServicesCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? AmwellLactationServicesCostShare { get; set; }

        [Newtonsoft.Json.JsonProperty("findADrUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FindADrUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("checkOrderStatusUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CheckOrderStatusUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("refillCVSUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RefillCVSUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("nationsBenefitsUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NationsBenefitsUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("cvsDrugListUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CvsDrugListUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("vitalityUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? VitalityUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("healthyDiscountsUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? HealthyDiscountsUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("silverSneakersUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SilverSneakersUrl { get; set; }

    }

#pragma warning restore
}
