/*
 * Json.NET data shapes for the claims screens: request bodies that the app serializes and response
 * bodies that it deserializes. A claims list is read as ClaimSummaryDto rows. One claim's detail
 * is read as a ClaimDetailsResponse, whose lines may nest pharmacy, dental and explanation data.
 * Its documents are read through ClaimDocInfoResponse. Every property is optional and marked to
 * skip nulls. So a null property is left out of outgoing JSON, and a missing or null incoming key
 * leaves the property at its initial value, which is null everywhere except the envelope's Status.
 * The classes hold no logic, so each value is exactly what was sent or received.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// Filter body for a claims query. Every filter is nullable, and a null one is left out of the
    /// JSON, so a request with nothing set serializes as {} and the receiver sees no filter at all
    /// rather than an empty one.
    /// </summary>
    public class GetClaimsRequest
    {
        /// <summary>
        /// Json.NET writes a DateTimeOffset as ISO 8601 text that keeps its offset, so the same
        /// instant set in different time zones serializes to different strings.
        /// </summary>
        [JsonProperty("startDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? StartDate { get; set; }

        [JsonProperty("endDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? EndDate { get; set; }

        /// <summary>
        /// A free string rather than an enum, so any value is sent as is, with no check on this
        /// side.
        /// </summary>
        [JsonProperty("claimType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClaimType { get; set; }

        /// <summary>
        /// Three states: null omits the key, while true and false are both sent explicitly, so
        /// false is not the same as leaving it unset.
        /// </summary>
        [JsonProperty("includePendedClaims", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IncludePendedClaims { get; set; }
    }

    /// <summary>
    /// Result envelope with data, errors, isSuccessful and status. Nothing here keeps these
    /// consistent with one another, so a body can carry both data and errors, and callers must
    /// decide which field they trust.
    /// </summary>
    public class BradadexResult_getClaimsResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetClaimsResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        /// <summary>
        /// Because nulls are ignored on reading, Status keeps the Success initializer when the key
        /// is missing or is JSON null. Only an explicit status string replaces it, and a string
        /// that matches no enum member makes deserialization throw.
        /// </summary>
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getClaimsResultStatus? Status { get; set; } = BradadexResult_getClaimsResultStatus.Success;
    }

    public class GetClaimsResult
    {
    }

    /// <summary>
    /// Claims stays null when the key is absent and becomes an empty list for [], so the two cases
    /// stay distinguishable. Json.NET fills an ICollection&lt;T&gt; property with a List&lt;T&gt;.
    /// </summary>
    public class ClaimsResponse
    {
        [JsonProperty("claims", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ClaimSummaryDto> Claims { get; set; }
    }

    /// <summary>
    /// One row of the claims list. Each amount is a double? so a missing amount reads as null
    /// rather than 0, and display code has to handle both.
    /// </summary>
    public class ClaimSummaryDto
    {
        /// <summary>
        /// The row holds the claim, group and member identifiers that ClaimDetailsRequest also
        /// names, and it keeps ClaimId and DisplayClaimId as two independent strings.
        /// </summary>
        [JsonProperty("claimId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClaimId { get; set; }

        [JsonProperty("displayClaimId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DisplayClaimId { get; set; }

        [JsonProperty("memberId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [JsonProperty("groupId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GroupId { get; set; }

        [JsonProperty("claimType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClaimType { get; set; }

        [JsonProperty("facilityPaidTo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FacilityPaidTo { get; set; }

        [JsonProperty("relationship", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Relationship { get; set; }

        [JsonProperty("providerName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProviderName { get; set; }

        [JsonProperty("memberName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberName { get; set; }

        [JsonProperty("providerInNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ProviderInNetwork { get; set; }

        /// <summary>
        /// Kept as raw text with no parsing, so any date handling or ordering has to happen where
        /// the value is used.
        /// </summary>
        [JsonProperty("dateOfService", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DateOfService { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }

        [JsonProperty("source", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Source { get; set; }

        [JsonProperty("isCurrentPlanYear", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCurrentPlanYear { get; set; }

        [JsonProperty("infoIsAgeRestricted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? InfoIsAgeRestricted { get; set; }

        /// <summary>
        /// None of the amounts below is computed from the others on this side. Each is stored
        /// exactly as received, so they are not guaranteed to add up.
        /// </summary>
        [JsonProperty("deductibleAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? DeductibleAmount { get; set; }

        [JsonProperty("nonCoveredAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? NonCoveredAmount { get; set; }

        [JsonProperty("coinsuranceAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CoinsuranceAmount { get; set; }

        [JsonProperty("deductionAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? DeductionAmount { get; set; }

        [JsonProperty("copayAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CopayAmount { get; set; }

        [JsonProperty("otherInsuranceAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? OtherInsuranceAmount { get; set; }

        [JsonProperty("bradadexDiscountAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? BradadexDiscountAmount { get; set; }

        [JsonProperty("planPaidAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PlanPaidAmount { get; set; }

        /// <summary>
        /// YourSavings, TotalBilled and YourCost are received values like the rest, not totals
        /// derived from the breakdown above.
        /// </summary>
        [JsonProperty("yourSavings", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? YourSavings { get; set; }

        [JsonProperty("totalBilled", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? TotalBilled { get; set; }

        [JsonProperty("yourCost", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? YourCost { get; set; }
    }

    /// <summary>
    /// Identifies the claim whose details are wanted. Unset fields are dropped from the JSON rather
    /// than sent as null.
    /// </summary>
    public class ClaimDetailsRequest
    {
        [JsonProperty("claimId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClaimId { get; set; }

        [JsonProperty("claimSource", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClaimSource { get; set; }

        [JsonProperty("groupId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GroupId { get; set; }

        [JsonProperty("memberId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }
    }

    /// <summary>
    /// Header fields plus the claim's lines. ClaimLines is null when the key is absent and empty
    /// for [], and the order of the lines is the order in the JSON.
    /// </summary>
    public class ClaimDetailsResponse
    {
        [JsonProperty("claimType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClaimType { get; set; }

        [JsonProperty("displayClaimId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DisplayClaimId { get; set; }

        [JsonProperty("infoIsAgeRestricted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? InfoIsAgeRestricted { get; set; }

        [JsonProperty("claimLines", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ClaimLineItemDto> ClaimLines { get; set; }
    }

    /// <summary>
    /// One line of a claim. SequenceNumber is a string, so ordinal text ordering puts "10" before
    /// "2" and sorting by it needs a numeric parse.
    /// </summary>
    public class ClaimLineItemDto
    {
        [JsonProperty("claimType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClaimType { get; set; }

        [JsonProperty("sequenceNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SequenceNumber { get; set; }

        [JsonProperty("procedureCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProcedureCode { get; set; }

        [JsonProperty("procedureDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProcedureDescription { get; set; }

        [JsonProperty("revenueCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RevenueCode { get; set; }

        [JsonProperty("revenueDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RevenueDescription { get; set; }

        [JsonProperty("yourCost", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? YourCost { get; set; }

        [JsonProperty("billedAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? BilledAmount { get; set; }

        [JsonProperty("allowedAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? AllowedAmount { get; set; }

        [JsonProperty("copayAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CopayAmount { get; set; }

        [JsonProperty("coinsuranceAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CoinsuranceAmount { get; set; }

        [JsonProperty("deductibleAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? DeductibleAmount { get; set; }

        [JsonProperty("paidAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PaidAmount { get; set; }

        [JsonProperty("nonCoveredAmountMember", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? NonCoveredAmountMember { get; set; }

        [JsonProperty("bradadexDiscountAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? BradadexDiscountAmount { get; set; }

        [JsonProperty("otherInsuranceAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? OtherInsuranceAmount { get; set; }

        [JsonProperty("planPaidAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PlanPaidAmount { get; set; }

        [JsonProperty("outOfPocketAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? OutOfPocketAmount { get; set; }

        /// <summary>
        /// Unlike the DateTimeOffset filters on GetClaimsRequest, these line dates stay unparsed
        /// strings.
        /// </summary>
        [JsonProperty("startDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StartDate { get; set; }

        [JsonProperty("endDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EndDate { get; set; }

        [JsonProperty("dateOfServiceRange", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DateOfServiceRange { get; set; }

        /// <summary>
        /// PharmacyDetails and DentalDetails are independent nested objects, each null when its key
        /// is absent. Nothing here stops a line from carrying both or neither.
        /// </summary>
        [JsonProperty("pharmacyDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PharmacyDetailsDto PharmacyDetails { get; set; }

        [JsonProperty("dentalDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DentalDetailsDto DentalDetails { get; set; }

        /// <summary>
        /// Codes with their descriptions for this line. This is null when the key is missing, and
        /// the order follows the JSON.
        /// </summary>
        [JsonProperty("explanationLines", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ExplanationLineDto> ExplanationLines { get; set; }
    }

    /// <summary>
    /// Quantity and DaysSupply are int? and read as null when absent. The names are plain strings
    /// and are not validated.
    /// </summary>
    public class PharmacyDetailsDto
    {
        [JsonProperty("drugName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugName { get; set; }

        [JsonProperty("drugType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugType { get; set; }

        [JsonProperty("quantity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Quantity { get; set; }

        [JsonProperty("daysSupply", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? DaysSupply { get; set; }

        [JsonProperty("pharmacyName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PharmacyName { get; set; }
    }

    public class DentalDetailsDto
    {
        [JsonProperty("diagnosisCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DiagnosisCode { get; set; }

        [JsonProperty("diagnosisCodeDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DiagnosisCodeDescription { get; set; }
    }

    public class ExplanationLineDto
    {
        [JsonProperty("code", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    }

    /// <summary>
    /// Two document slots of the same shape, Eob and Adl. Either one is null when its key is
    /// missing, which differs from an object whose IsFound is false.
    /// </summary>
    public class ClaimDocInfoResponse
    {
        [JsonProperty("eob", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClaimDocumentDto Eob { get; set; }

        [JsonProperty("adl", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClaimDocumentDto Adl { get; set; }
    }

    public class ClaimDocumentDto
    {
        /// <summary>
        /// Three states: true, false, and null when the key is absent. Callers should not treat
        /// null as false without deciding to.
        /// </summary>
        [JsonProperty("isFound", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsFound { get; set; }

        [JsonProperty("displayText", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DisplayText { get; set; }

        [JsonProperty("type", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("docKey", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DocKey { get; set; }

        [JsonProperty("docType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DocType { get; set; }
    }

    public class PriorAuthorizationsResponse
    {
    }
}
