/*
 * Declares the Json.NET data shapes for family, plan and ID-card payloads; nothing here makes
 * requests or runs logic. Each response sits in a result envelope that pairs a typed Data payload
 * with Errors, IsSuccessful and a Status enum. The payload types nest: FamilyDto extends
 * FamilyMemberDto and holds further FamilyMemberDto entries, which carry contact details, plans
 * and coordination-of-benefits records. Every property uses NullValueHandling.Ignore. Nulls are
 * therefore left out when writing, and JSON nulls are skipped when reading, so the property keeps
 * its initial value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// Result envelope for a family payload. Status starts at Success, and null or missing status
    /// tokens are skipped on read, so a response with no status still yields Success. IsSuccessful,
    /// by contrast, stays null when absent, and Errors stays null rather than empty. Status alone
    /// therefore cannot tell a reported success from an omitted one.
    /// </summary>
    public class BradadexResult_family
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public FamilyDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        /// <summary>
        /// StringEnumConverter reads and writes this enum as member-name text rather than a number,
        /// and a string that matches no member makes deserialization throw. Every envelope in these
        /// files repeats this pattern.
        /// </summary>
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_familyStatus? Status { get; set; } = BradadexResult_familyStatus.Success;
    }

    /// <summary>
    /// Inherits every FamilyMemberDto field, so the top-level object describes one member in its
    /// own right. It then adds group and coverage fields plus the FamilyMembers list. One JSON
    /// object fills both the inherited member fields and these.
    /// </summary>
    public class FamilyDto : FamilyMemberDto
    {
        [JsonProperty("groupNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GroupNumber { get; set; }

        [JsonProperty("groupName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GroupName { get; set; }

        [JsonProperty("optedOutCostShare", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? OptedOutCostShare { get; set; }

        [JsonProperty("isCommercialEdiGroup", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCommercialEdiGroup { get; set; }

        [JsonProperty("coverageType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CoverageType { get; set; }

        /// <summary>
        /// Entries are typed as the base FamilyMemberDto. Group number, coverage type and the other
        /// FamilyDto-only fields have no property to land in on these entries, even if their JSON
        /// includes them.
        /// </summary>
        [JsonProperty("familyMembers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<FamilyMemberDto> FamilyMembers { get; set; }

        /// <summary>
        /// Nullable, so a payload without memberCk leaves this null rather than 0.
        /// </summary>
        [JsonProperty("memberCk", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberCk { get; set; }

        [JsonProperty("familyLinkId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FamilyLinkId { get; set; }

        /// <summary>
        /// This bool, like IsCHPHOH and CanSeePharmacyFeatures below, cannot hold null. A missing
        /// or null token leaves it false, and it is always written on serialization, because Ignore
        /// only drops null values.
        /// </summary>
        [JsonProperty("canManagePayments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool CanManagePayments { get; set; }

        [JsonProperty("isCHPHOH", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsCHPHOH { get; set; }

        /// <summary>
        /// Json.NET parses this as a date with offset, while BirthDate in the base class stays a
        /// plain string. A malformed hireDate string makes the whole payload fail to deserialize.
        /// </summary>
        [JsonProperty("hireDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? HireDate { get; set; }

        [JsonProperty("canSeePharmacyFeatures", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool CanSeePharmacyFeatures { get; set; }
    }

    /// <summary>
    /// One member's identity, role, flags and nested plan data. Almost every field is nullable, so
    /// null means the key was absent, which differs from false or zero. The bool? flags therefore
    /// have three states to handle.
    /// </summary>
    public class FamilyMemberDto
    {
        [JsonProperty("memberId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [JsonProperty("mpi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Mpi { get; set; }

        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [JsonProperty("lastName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [JsonProperty("familyRole", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FamilyRole { get; set; }

        /// <summary>
        /// Kept as the raw JSON string with no date parsing, so its format is whatever the payload
        /// carries. Age is a separate field and is not computed from this value in this class.
        /// </summary>
        [JsonProperty("birthDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BirthDate { get; set; }

        [JsonProperty("gender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Gender { get; set; }

        [JsonProperty("age", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Age { get; set; }

        [JsonProperty("isSubscriber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSubscriber { get; set; }

        [JsonProperty("isDependent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDependent { get; set; }

        [JsonProperty("isPriviledged", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPriviledged { get; set; }

        [JsonProperty("hasActiveMedicalPlan", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasActiveMedicalPlan { get; set; }

        [JsonProperty("hasCostShare", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasCostShare { get; set; }

        [JsonProperty("hasHealthPlexDentalPlan", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasHealthPlexDentalPlan { get; set; }

        [JsonProperty("hasDeltaDentalPlan", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasDeltaDentalPlan { get; set; }

        /// <summary>
        /// Null when the payload omits contactInformation, so reading City, State or County through
        /// it needs a null check first.
        /// </summary>
        [JsonProperty("contactInformation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ContactInformationFull ContactInformation { get; set; }

        /// <summary>
        /// Like CoordinationOfBenefits below, this collection is null, not empty, when its key is
        /// missing.
        /// </summary>
        [JsonProperty("plans", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<MemberPlan> Plans { get; set; }

        [JsonProperty("coordinationOfBenefits", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Cob> CoordinationOfBenefits { get; set; }
    }

    /// <summary>
    /// Holds only city, state and county. Any other contact fields in the JSON have no property
    /// here.
    /// </summary>
    public class ContactInformationFull
    {
        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string State { get; set; }

        [JsonProperty("county", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string County { get; set; }
    }

    /// <summary>
    /// One coordination-of-benefits record. OrderApplied is a string, so ordering records by it
    /// compares text, and "10" sorts before "2". EffectiveDate is parsed as a date with offset.
    /// </summary>
    public class Cob
    {
        [JsonProperty("carrierName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CarrierName { get; set; }

        [JsonProperty("type", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("orderApplied", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OrderApplied { get; set; }

        [JsonProperty("effectiveDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? EffectiveDate { get; set; }
    }

    /// <summary>
    /// Data is typed as object, so Json.NET materializes it as a JToken such as a JObject or
    /// JArray, or as a plain value for a primitive. It must be converted before use, for example
    /// with ToObject&lt;T&gt;().
    /// </summary>
    public class BradadexResult_familyMemberList
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_familyMemberListStatus? Status { get; set; } = BradadexResult_familyMemberListStatus.Success;
    }

    /// <summary>
    /// Same envelope pattern for plan benefits. Data wraps a list of per-member plan records under
    /// the memberInformation key.
    /// </summary>
    public class BradadexResult_planBenefitsResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PlanBenefitsResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_planBenefitsStatus? Status { get; set; } = BradadexResult_planBenefitsStatus.Success;
    }

    public class PlanBenefitsResult
    {
        [JsonProperty("memberInformation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<MemberInformationWithPlanInfo> MemberInformation { get; set; }
    }

    /// <summary>
    /// Minimal plan descriptor with a product-category text and an optional flag for whether the
    /// product year is current. A null flag means the payload did not say.
    /// </summary>
    public class CombinedMemberInfoPlanInfo
    {
        [JsonProperty("productCatDesc", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProductCatDesc { get; set; }

        [JsonProperty("isCurrentEyeMedProductYear", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCurrentEyeMedProductYear { get; set; }
    }

    /// <summary>
    /// This class and the other memberless classes below declare no properties. Serializing one
    /// writes {}, and reading into one keeps no data from the JSON.
    /// </summary>
    public class EnrollmentStatus
    {
    }

    public class OtherInsuranceOutput
    {
    }

    public class EligibilityInfo
    {
    }

    public class Dependent
    {
    }

    /// <summary>
    /// Deriving from Collection&lt;TaxFormInfo&gt; makes Json.NET treat this type as a JSON array
    /// of TaxFormInfo items rather than as an object.
    /// </summary>
    public class List_taxFormInfo : System.Collections.ObjectModel.Collection<TaxFormInfo>
    {
    }

    public class TaxFormInfo
    {
    }

    public class Plan
    {
    }

    /// <summary>
    /// Compact plan summary. BeginDate and EndDate are parsed as dates with offset.
    /// IsCurrentPlanYear is taken from the payload, not worked out from those dates here.
    /// </summary>
    public class PlanInfoMinified
    {
        [JsonProperty("memberId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [JsonProperty("productCatDesc", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProductCatDesc { get; set; }

        [JsonProperty("planName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanName { get; set; }

        [JsonProperty("beginDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? BeginDate { get; set; }

        [JsonProperty("endDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? EndDate { get; set; }

        [JsonProperty("isCurrentPlanYear", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCurrentPlanYear { get; set; }
    }

    public class FamilyInfoModel
    {
    }

    public class SubscriberProductInfo
    {
    }

    public class AvailableFeatures
    {
    }

    public class ProviderModel
    {
    }

    public class SelectPCPRequest
    {
    }

    public class GetMemberGuideResponse
    {
    }

    public class IdCardPngResult
    {
    }

    public class IdCardResponse
    {
    }

    public class IdCardWithProducts
    {
    }

    public class IdCardWithProductsResponse
    {
    }

    /// <summary>
    /// Wraps the cards under idCards without the Errors and Status envelope used elsewhere, so a
    /// missing list simply arrives as null.
    /// </summary>
    public class MemberIdCardsResponse
    {
        [JsonProperty("idCards", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<IdCardDto> IdCards { get; set; }
    }

    /// <summary>
    /// IsActive is a plain bool, so an absent or null isActive reads as false. That cannot be told
    /// apart from a card the payload marks inactive.
    /// </summary>
    public class IdCardDto
    {
        [JsonProperty("isActive", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsActive { get; set; }

        [JsonProperty("cardType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CardType { get; set; }

        [JsonProperty("planType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanType { get; set; }

        [JsonProperty("memberId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [JsonProperty("groupNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GroupNumber { get; set; }

        [JsonProperty("documents", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<IdCardDocumentDto> Documents { get; set; }
    }

    public class IdCardDocumentDto
    {
        [JsonProperty("mediaType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MediaType { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// Json.NET maps byte[] to a base64 string in JSON, so the bytes are encoded on write and
        /// decoded on read. MediaType and Name travel beside them as plain text.
        /// </summary>
        [JsonProperty("payload", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public byte[] Payload { get; set; }
    }

    public class OrderIdCardRequest
    {
    }
}
