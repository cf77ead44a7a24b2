/*
 * Declares Json.NET shapes for onboarding navigation, onboarding task updates and push-device
 * registration, plus several placeholder types with no members. The onboarding response arrives in
 * the same result envelope as the other calls, and its Status starts at Success when the payload
 * gives none. Request fields are omitted from the JSON when null, except the plain bools, which
 * are always written.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    public class BradadexResult_onboardingNavigationResponse
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public OnboardingNavigationResponse Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_onboardingNavigationResponseStatus? Status { get; set; } = BradadexResult_onboardingNavigationResponseStatus.Success;
    }

    /// <summary>
    /// Both flags are bool?, so null means the payload omitted them, which differs from false.
    /// </summary>
    public class OnboardingNavigationResponse
    {
        [JsonProperty("shouldViewOnboarding", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShouldViewOnboarding { get; set; }

        [JsonProperty("needsPcP", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? NeedsPcP { get; set; }
    }

    /// <summary>
    /// OnboardingTask is free text with no enum checking. IsComplete is a plain bool that is always
    /// written and stays false unless set.
    /// </summary>
    public class OnboardingTaskUpdateRequest
    {
        [JsonProperty("onboardingTask", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OnboardingTask { get; set; }

        [JsonProperty("isComplete", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsComplete { get; set; }
    }

    /// <summary>
    /// Every field is a string that is dropped when null, so a request built with only DeviceToken
    /// sends just that key.
    /// </summary>
    public class RegisterDeviceRequest
    {
        [JsonProperty("deviceToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeviceToken { get; set; }

        [JsonProperty("installationId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string InstallationId { get; set; }

        [JsonProperty("platform", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Platform { get; set; }

        [JsonProperty("deviceModel", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeviceModel { get; set; }

        [JsonProperty("osVersion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OsVersion { get; set; }

        [JsonProperty("appVersion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AppVersion { get; set; }
    }

    /// <summary>
    /// Registered reads as false when the payload lacks it, the same as an explicit false.
    /// </summary>
    public class RegisterDeviceResult
    {
        [JsonProperty("registered", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool Registered { get; set; }
    }

    /// <summary>
    /// These classes declare no properties, so they serialize as {} and keep nothing when read.
    /// </summary>
    public class AnalyticsResponse
    {
    }

    public class CategorizedNavigationLinks
    {
    }

    public class PortalNavigationLink
    {
    }

    public class Notification
    {
    }
}
