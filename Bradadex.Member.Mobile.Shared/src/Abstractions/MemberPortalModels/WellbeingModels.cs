/*
 * Newtonsoft.Json shapes for the wellbeing limits, wellbeing reimbursement, wellbeing claim and
 * preventive-care payloads. Each response sits inside a BradadexResult_* envelope that carries
 * data, errors, isSuccessful and a status written as a name, and the envelope's Data points to the
 * typed payload class declared after it. Every member is marked Required.Default with
 * NullValueHandling.Ignore. On read, a missing or null JSON value leaves the property at its
 * initializer or default. On write, a null property is left out. CreateWellbeingClaimRequestDto is
 * different because it has non-nullable value members, and those are always written.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// Data is typed as object, so Newtonsoft.Json does not bind it to a payload class. A JSON
    /// object or array arrives as a JObject or JArray that the reader has to convert.
    /// </summary>
    public class BradadexResult_getWellbeingResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        /// <summary>
        /// Nullable, so an absent flag stays null and can be told apart from an explicit false.
        /// </summary>
        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        /// <summary>
        /// The initializer keeps Success whenever the response omits status or sends null, because
        /// Ignore skips nulls and a missing member is never assigned. Only a named status from the
        /// server replaces it. StringEnumConverter reads and writes the enum by its member name, so
        /// a name the enum lacks fails deserialization. The other envelopes below follow the same
        /// rule.
        /// </summary>
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getWellbeingResultStatus? Status { get; set; } = BradadexResult_getWellbeingResultStatus.Success;
    }

    /// <summary>
    /// Envelope for the wellbeing limits, with Data typed as GetWellbeingLimitsResult.
    /// </summary>
    public class BradadexResult_getWellbeingLimitsResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetWellbeingLimitsResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getWellbeingLimitsResultStatus? Status { get; set; } = BradadexResult_getWellbeingLimitsResultStatus.Success;
    }

    /// <summary>
    /// Holds the limit entries under the JSON key wellBeingLimits. The casing of that key comes
    /// from the attribute, not from the property name.
    /// </summary>
    public class GetWellbeingLimitsResult
    {
        [JsonProperty("wellBeingLimits", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<WellbeingLimitDto> WellBeingLimits { get; set; }
    }

    /// <summary>
    /// A single limit entry. Both members stay null when the payload leaves them out, so a reader
    /// must allow for a missing amount or flag.
    /// </summary>
    public class WellbeingLimitDto
    {
        [JsonProperty("isCurrentReimbursement", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCurrentReimbursement { get; set; }

        [JsonProperty("reimbursementAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ReimbursementAmount { get; set; }
    }

    /// <summary>
    /// Envelope for the reimbursement summary, with Data typed as GetWellbeingReimbursementResult.
    /// </summary>
    public class BradadexResult_getWellbeingReimbursementResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetWellbeingReimbursementResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getWellbeingReimbursementResultStatus? Status { get; set; } = BradadexResult_getWellbeingReimbursementResultStatus.Success;
    }

    /// <summary>
    /// An eligibility flag plus one ReimbursementInfoDto per eligibility year.
    /// </summary>
    public class GetWellbeingReimbursementResult
    {
        /// <summary>
        /// The JSON key spelling must match the server's. Renaming the C# property does no harm,
        /// but changing this attribute string breaks the mapping.
        /// </summary>
        [JsonProperty("eligibleForFinicalReimbursement", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? EligibleForFinicalReimbursement { get; set; }

        [JsonProperty("reimbursementInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ReimbursementInfoDto> ReimbursementInfo { get; set; }
    }

    /// <summary>
    /// Figures for one year. The maximum, met and remaining amounts are three separate server
    /// values, and nothing here works out the remaining amount from the other two.
    /// </summary>
    public class ReimbursementInfoDto
    {
        /// <summary>
        /// EligibilityYear is kept as the raw text the server sends and is not parsed into a
        /// number.
        /// </summary>
        [JsonProperty("eligibilityYear", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EligibilityYear { get; set; }

        /// <summary>
        /// Callers use this lower-case property name, while the JSON key comes from the attribute.
        /// This flag is how a reader picks out the current year among the entries.
        /// </summary>
        [JsonProperty("isCurrentYear", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? isCurrentYear { get; set; }

        [JsonProperty("reimbursementMaxAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ReimbursementMaxAmount { get; set; }

        [JsonProperty("reimbursementAmountMet", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ReimbursementAmountMet { get; set; }

        [JsonProperty("reimbursementRemainingAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ReimbursementRemainingAmount { get; set; }
    }

    /// <summary>
    /// AcceptTermsAndConditions, Cost and Date are value types, so NullValueHandling.Ignore never
    /// drops them. An instance left unset writes false, 0 and DateTimeOffset.MinValue. Only the
    /// string and collection members are left out when null.
    /// </summary>
    public class CreateWellbeingClaimRequestDto
    {
        [JsonProperty("acceptTermsAndConditions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool AcceptTermsAndConditions { get; set; }

        [JsonProperty("category", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Category { get; set; }

        [JsonProperty("cost", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double Cost { get; set; }

        /// <summary>
        /// Newtonsoft.Json writes this in its default ISO 8601 form, with the offset included.
        /// </summary>
        [JsonProperty("date", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset Date { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("signature", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Signature { get; set; }

        /// <summary>
        /// When Files is null the key is left out entirely, while an empty collection is written as
        /// [].
        /// </summary>
        [JsonProperty("files", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<AttachmentsDto> Files { get; set; }
    }

    /// <summary>
    /// Envelope for the first reply to a claim creation. Its data carries only StatusUrl.
    /// </summary>
    public class BradadexResult_CreateWellbeingClaimInitialResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CreateWellbeingClaimInitialResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_CreateWellbeingClaimInitialResultStatus? Status { get; set; } = BradadexResult_CreateWellbeingClaimInitialResultStatus.Success;
    }

    /// <summary>
    /// StatusUrl is kept as the string the server returns, and nothing in this file parses it.
    /// </summary>
    public class CreateWellbeingClaimInitialResult
    {
        [JsonProperty("statusUrl", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StatusUrl { get; set; }
    }

    /// <summary>
    /// Envelope for claim ids. It nests a second result layer under data.output that has its own
    /// isSuccessful and errors, so the outer and inner success flags are separate values that a
    /// reader has to check apart.
    /// </summary>
    public class BradadexResult_GetClaimIDResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetClaimIDResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_CreateWellbeingClaimInitialResultStatus? Status { get; set; } = BradadexResult_CreateWellbeingClaimInitialResultStatus.Success;
    }

    public class GetClaimIDResult
    {
        [JsonProperty("output", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetClaimIDResultOutput Output { get; set; }
    }

    /// <summary>
    /// Inner result layer. IsSuccessful is non-nullable, so an absent flag reads as false. Errors
    /// here is a single string, not a collection as in the envelopes.
    /// </summary>
    public class GetClaimIDResultOutput
    {
        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsSuccessful { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Errors { get; set; }

        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetClaimIDResultData Data { get; set; }
    }

    /// <summary>
    /// Claim ids for the current and previous year. Either id stays null when the server omits it.
    /// </summary>
    public class GetClaimIDResultData
    {
        [JsonProperty("currentYearClaimId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CurrentYearClaimId { get; set; }

        [JsonProperty("previousYearClaimId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PreviousYearClaimId { get; set; }
    }

    /// <summary>
    /// Envelope for the preventive-care reminders, with Data typed as
    /// GetPreventiveCareRemindersResult.
    /// </summary>
    public class BradadexResult_getPreventiveCareRemindersResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetPreventiveCareRemindersResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getPreventiveCareRemindersResultStatus? Status { get; set; } = BradadexResult_getPreventiveCareRemindersResultStatus.Success;
    }

    /// <summary>
    /// One PreventiveCareMember per entry in the JSON members array.
    /// </summary>
    public class GetPreventiveCareRemindersResult
    {
        [JsonProperty("members", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<PreventiveCareMember> Members { get; set; }
    }

    /// <summary>
    /// One covered person together with their reminders and providers. MemberName is a separate
    /// server field beside FirstName and LastName and is not built from them here.
    /// </summary>
    public class PreventiveCareMember
    {
        [JsonProperty("memberId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [JsonProperty("lastName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [JsonProperty("memberName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberName { get; set; }

        [JsonProperty("relationshipCodeDesc", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RelationshipCodeDesc { get; set; }

        /// <summary>
        /// Nullable, so an absent flag stays null rather than reading as false.
        /// </summary>
        [JsonProperty("ageRestricted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? AgeRestricted { get; set; }

        [JsonProperty("reminders", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<PreventiveCareReminderDto> Reminders { get; set; }

        [JsonProperty("providers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<PreventiveCareProviderDto> Providers { get; set; }
    }

    public class PreventiveCareReminderDto
    {
        [JsonProperty("reminder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Reminder { get; set; }

        [JsonProperty("reminderType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ReminderType { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        /// Newtonsoft.Json parses this from the JSON date text and keeps its offset. A null or
        /// absent value leaves it null.
        /// </summary>
        [JsonProperty("dueDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DueDate { get; set; }
    }

    public class PreventiveCareProviderDto
    {
        [JsonProperty("providerName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProviderName { get; set; }

        [JsonProperty("contactNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ContactNumber { get; set; }
    }

    /// <summary>
    /// AsOfDate is held as raw text and not parsed to a date, so any comparison or formatting has
    /// to parse it first.
    /// </summary>
    public class WellnessAlertThruDate
    {
        [JsonProperty("asOfDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AsOfDate { get; set; }
    }
}
