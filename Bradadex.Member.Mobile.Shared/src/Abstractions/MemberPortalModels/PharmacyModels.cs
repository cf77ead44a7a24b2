/*
 * Defines the JSON contracts the mobile client exchanges for pharmacy features: member lookup,
 * drug search, drug pricing, reading and setting a primary pharmacy, pharmacy search, and two
 * operations whose request and data shapes are left open. Each operation pairs a request class
 * with a BradadexResult_ envelope that wraps a typed data object with an errors list, an
 * isSuccessful flag and a status enum written as its name. Member lookup data carries memberToken,
 * planId and indexId, which are the same keys the later request classes send. Drug search entries
 * carry an ndcId that the price request also sends. Every property is optional, and null
 * properties are left out of the JSON on both write and read.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// All five fields are plain strings, so DateOfBirth and Gender go out exactly as the caller
    /// formatted them; nothing here validates or reformats them. A field left null is dropped from
    /// the body instead of being sent as null. For example, setting only MemberId serializes to a
    /// body with the single key memberId.
    /// </summary>
    public class CvsMemberInfoRequest
    {
        /// <summary>
        /// Required.Default lets Json.NET accept a missing key and a null value when reading.
        /// NullValueHandling.Ignore skips nulls both when writing and when reading. Every attribute
        /// in this file uses this pair, so each property is optional in both directions.
        /// </summary>
        [JsonProperty("memberId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [JsonProperty("lastName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [JsonProperty("dateOfBirth", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DateOfBirth { get; set; }

        [JsonProperty("gender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Gender { get; set; }
    }

    /// <summary>
    /// Envelope for the member lookup call; the other BradadexResult_ classes below repeat this
    /// four-field layout and differ only in their Data type and status enum.
    /// </summary>
    public class BradadexResult_cvsMemberInfoResult
    {
        /// <summary>
        /// Stays null when the response has no data key or sends data as null, so reading
        /// Data.MemberToken needs a null check first.
        /// </summary>
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CvsMemberInfoResultDto Data { get; set; }

        /// <summary>
        /// When the key is present, Json.NET fills this interface-typed property with a
        /// List&lt;string&gt;. When the key is absent it stays null, so an empty list and a missing
        /// key are different states.
        /// </summary>
        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        /// <summary>
        /// Nullable so that an absent key stays null and can be told apart from an explicit false.
        /// Nothing in this class keeps it consistent with Status.
        /// </summary>
        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        /// <summary>
        /// The initializer sets Status to Success before deserialization. Because nulls are ignored
        /// on read, Json.NET overwrites it only when the key holds a non-null enum name or number.
        /// A response with no status key, or with status null, therefore still reads as Success
        /// even when isSuccessful is false. A freshly built envelope also serializes status as the
        /// string Success.
        /// </summary>
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_cvsMemberInfoResultStatus? Status { get; set; } = BradadexResult_cvsMemberInfoResultStatus.Success;
    }

    /// <summary>
    /// The three values are opaque strings passed through unchanged. Their JSON keys match the
    /// memberToken, planId and indexId keys sent by the drug, price and pharmacy request classes in
    /// this file.
    /// </summary>
    public class CvsMemberInfoResultDto
    {
        [JsonProperty("memberToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberToken { get; set; }

        [JsonProperty("planId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanId { get; set; }

        [JsonProperty("indexId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IndexId { get; set; }
    }

    /// <summary>
    /// Sends only a drug name and the member token. The name is not trimmed or checked here, and a
    /// null value simply omits its key.
    /// </summary>
    public class CvsFindADrugRequest
    {
        [JsonProperty("drugName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugName { get; set; }

        [JsonProperty("memberToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberToken { get; set; }
    }

    /// <summary>
    /// Same envelope layout as the member lookup result. A missing status still reads as Success
    /// through the initializer below.
    /// </summary>
    public class BradadexResult_cvsFindADrugResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CvsFindADrugResultDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        /// <summary>
        /// As in the other envelopes, this default survives any response whose status key is absent
        /// or null.
        /// </summary>
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_cvsFindADrugResultStatus? Status { get; set; } = BradadexResult_cvsFindADrugResultStatus.Success;
    }

    /// <summary>
    /// Null when the key is absent and an empty collection when the server sends an empty array, so
    /// code that lists drugs has to handle both cases.
    /// </summary>
    public class CvsFindADrugResultDto
    {
        [JsonProperty("drugs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<FindADrugDto> Drugs { get; set; }
    }

    /// <summary>
    /// Brand and generic forms arrive as a pair in one entry. Either side may be null on its own,
    /// for example when only a generic entry is returned.
    /// </summary>
    public class FindADrugDto
    {
        [JsonProperty("brandDrug", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public FindADrugInfoDto BrandDrug { get; set; }

        [JsonProperty("genericDrug", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public FindADrugInfoDto GenericDrug { get; set; }
    }

    /// <summary>
    /// Splits one drug into a mail-order part and a retail part, each a SubDrugInfoDto that may be
    /// null. Name, form and strength are display strings used as returned.
    /// </summary>
    public class FindADrugInfoDto
    {
        [JsonProperty("genericName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GenericName { get; set; }

        [JsonProperty("mailDrug", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SubDrugInfoDto MailDrug { get; set; }

        [JsonProperty("retailDrug", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SubDrugInfoDto RetailDrug { get; set; }

        [JsonProperty("drugForm", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugForm { get; set; }

        [JsonProperty("drugName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugName { get; set; }

        [JsonProperty("drugStrength", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugStrength { get; set; }
    }

    /// <summary>
    /// CommonDaysSupply and CommonDispensedQuantity are strings here, while CvsPriceADrugRequest
    /// sends daysSupply as a string and totalQuantity as int?. Feeding a search result into a price
    /// request therefore copies the days supply directly but must parse the quantity; a non-numeric
    /// quantity string would not fit TotalQuantity. NdcId uses the same key as the price request's
    /// ndcId.
    /// </summary>
    public class SubDrugInfoDto
    {
        [JsonProperty("commonDaysSupply", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CommonDaysSupply { get; set; }

        [JsonProperty("commonDispensedQuantity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CommonDispensedQuantity { get; set; }

        [JsonProperty("deaClassCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeaClassCode { get; set; }

        [JsonProperty("gpiCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GpiCode { get; set; }

        /// <summary>
        /// Tri-state: true, false, or null when the key is absent. It is a separate field from the
        /// price request's bool? SpecialtyPrice.
        /// </summary>
        [JsonProperty("isSpecialty", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSpecialty { get; set; }

        [JsonProperty("ndcId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NdcId { get; set; }
    }

    /// <summary>
    /// Combines the indexId, planId and memberToken keys returned by member lookup with a drug's
    /// ndcId, a days supply, a quantity and an optional pharmacy id. Unset nullable fields send no
    /// key at all rather than false or 0.
    /// </summary>
    public class CvsPriceADrugRequest
    {
        [JsonProperty("indexId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IndexId { get; set; }

        [JsonProperty("planId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanId { get; set; }

        [JsonProperty("memberToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberToken { get; set; }

        [JsonProperty("ndcId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NdcId { get; set; }

        /// <summary>
        /// A string, unlike DrugPriceDto.DaysSupply, which is int?. For example, setting "30"
        /// writes the key with the quoted text "30", while the response field for the same value
        /// reads back as the number 30.
        /// </summary>
        [JsonProperty("daysSupply", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DaysSupply { get; set; }

        /// <summary>
        /// Left null, the key is omitted entirely, which is a different request from sending false.
        /// </summary>
        [JsonProperty("specialtyPrice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? SpecialtyPrice { get; set; }

        /// <summary>
        /// Written as a JSON number when set; for example 90 serializes as totalQuantity 90 with no
        /// quotes, and null drops the key.
        /// </summary>
        [JsonProperty("totalQuantity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TotalQuantity { get; set; }

        [JsonProperty("pharmacyId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PharmacyId { get; set; }
    }

    /// <summary>
    /// Envelope for the price call, with the same Status default behaviour as the other envelopes.
    /// </summary>
    public class BradadexResult_cvsPriceADrugResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CvsPriceADrugResultDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_cvsPriceADrugResultStatus? Status { get; set; } = BradadexResult_cvsPriceADrugResultStatus.Success;
    }

    /// <summary>
    /// StatusCode and StatusDescription are strings inside the data payload. They are separate from
    /// the envelope's Status enum and IsSuccessful flag, so an envelope that reads as Success can
    /// still carry a non-success code here.
    /// </summary>
    public class CvsPriceADrugResultDto
    {
        [JsonProperty("statusCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StatusCode { get; set; }

        [JsonProperty("statusDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StatusDescription { get; set; }

        /// <summary>
        /// One entry per plan. Each entry names its own planId, so a response is not limited to the
        /// plan that was sent.
        /// </summary>
        [JsonProperty("plans", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CvsPriceADrugPlanDto> Plans { get; set; }
    }

    /// <summary>
    /// Holds brand and generic pricing side by side for a single plan, and either one may be null.
    /// </summary>
    public class CvsPriceADrugPlanDto
    {
        [JsonProperty("brandDrug", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PriceADrugDto BrandDrug { get; set; }

        [JsonProperty("genericDrug", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PriceADrugDto GenericDrug { get; set; }

        [JsonProperty("planId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanId { get; set; }
    }

    /// <summary>
    /// Three price channels, each a DrugPriceDto or null, followed by the same display strings that
    /// the search DTO carries.
    /// </summary>
    public class PriceADrugDto
    {
        [JsonProperty("mailPrice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DrugPriceDto MailPrice { get; set; }

        [JsonProperty("retailPrice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DrugPriceDto RetailPrice { get; set; }

        [JsonProperty("specialtyPrice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DrugPriceDto SpecialtyPrice { get; set; }

        [JsonProperty("drugForm", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugForm { get; set; }

        [JsonProperty("drugName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugName { get; set; }

        [JsonProperty("drugStrength", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrugStrength { get; set; }
    }

    /// <summary>
    /// Money amounts are kept as strings, so Json.NET does no rounding or numeric parsing on them.
    /// Any arithmetic or comparison needs an explicit parse that copes with absent keys, which
    /// leave the property null. TotalQuantity and DaysSupply at the end are the only numeric fields
    /// here.
    /// </summary>
    public class DrugPriceDto
    {
        [JsonProperty("copayEmployer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CopayEmployer { get; set; }

        [JsonProperty("costAnnual", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CostAnnual { get; set; }

        [JsonProperty("costEmployer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CostEmployer { get; set; }

        [JsonProperty("costEmployerAnnual", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CostEmployerAnnual { get; set; }

        [JsonProperty("costToday", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CostToday { get; set; }

        [JsonProperty("deductible", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Deductible { get; set; }

        /// <summary>
        /// Null when the server omits the key, which is a separate state from false.
        /// </summary>
        [JsonProperty("isFlexPay", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsFlexPay { get; set; }

        [JsonProperty("healthcareReimbursementAcctAppliedAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string HealthcareReimbursementAcctAppliedAmount { get; set; }

        [JsonProperty("memberCopayAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberCopayAmount { get; set; }

        [JsonProperty("ndcId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NdcId { get; set; }

        [JsonProperty("penalties", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Penalties { get; set; }

        /// <summary>
        /// A list of reject entries, null when the key is absent. Each entry carries its own
        /// ShowPrice flag.
        /// </summary>
        [JsonProperty("rejectMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CvsDrugRejectMessageDto> RejectMessage { get; set; }

        [JsonProperty("secondaryClaimNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SecondaryClaimNumber { get; set; }

        [JsonProperty("secondaryClaimSequenceNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SecondaryClaimSequenceNumber { get; set; }

        [JsonProperty("totalDrugCost", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TotalDrugCost { get; set; }

        [JsonProperty("totalDrugCostAnnual", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TotalDrugCostAnnual { get; set; }

        [JsonProperty("totalDrugCostPerUnitAnnual", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TotalDrugCostPerUnitAnnual { get; set; }

        /// <summary>
        /// Typed int? here but int? in the request only for TotalQuantity; the matching request
        /// DaysSupply is a string.
        /// </summary>
        [JsonProperty("totalQuantity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TotalQuantity { get; set; }

        /// <summary>
        /// A number here, whereas CvsPriceADrugRequest.DaysSupply is a string, so echoing this
        /// value back into a new request needs a conversion such as ToString.
        /// </summary>
        [JsonProperty("daysSupply", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? DaysSupply { get; set; }
    }

    /// <summary>
    /// One reject entry made of a code, its description and a price-visibility flag. ShowPrice
    /// stays null when absent, which differs from an explicit false.
    /// </summary>
    public class CvsDrugRejectMessageDto
    {
        [JsonProperty("settlementCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SettlementCode { get; set; }

        [JsonProperty("settlementDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SettlementDescription { get; set; }

        [JsonProperty("showPrice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowPrice { get; set; }
    }

    /// <summary>
    /// Same planId and memberToken keys as in the member lookup data, with nothing else.
    /// </summary>
    public class CvsRetrievePrimaryRequest
    {
        [JsonProperty("planId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanId { get; set; }

        [JsonProperty("memberToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberToken { get; set; }
    }

    /// <summary>
    /// Envelope for reading the primary pharmacy, with the same Status default as the other
    /// envelopes.
    /// </summary>
    public class BradadexResult_cvsRetrievePrimaryResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CvsRetrievePrimaryResultDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_cvsRetrievePrimaryResultStatus? Status { get; set; } = BradadexResult_cvsRetrievePrimaryResultStatus.Success;
    }

    /// <summary>
    /// Wraps a single pharmacy object instead of a list. PrimaryPharmacy stays null when the key is
    /// absent or null.
    /// </summary>
    public class CvsRetrievePrimaryResultDto
    {
        [JsonProperty("primaryPharmacy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CvsPrimaryPharmacyDto PrimaryPharmacy { get; set; }
    }

    /// <summary>
    /// Shares most JSON keys with CvsPharmacyDto but is a separate class. It also holds county,
    /// stateLicense, prefPharmInd, physicalDisabilityInd, cctInd, dispenseType and isMemberChosen
    /// at top level. In CvsPharmacyDto, county, stateLicense and the disability and cct indicators
    /// sit under additionalDetails as strings, whereas here the indicators are bool?, so the two
    /// shapes cannot be copied field for field.
    /// </summary>
    public class CvsPrimaryPharmacyDto
    {
        [JsonProperty("pharmacyId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PharmacyId { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("address", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Address { get; set; }

        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string State { get; set; }

        [JsonProperty("zip", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Zip { get; set; }

        [JsonProperty("county", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string County { get; set; }

        /// <summary>
        /// Distance, latitude and longitude are kept as strings, so any numeric use such as sorting
        /// by distance needs parsing first.
        /// </summary>
        [JsonProperty("distance", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Distance { get; set; }

        [JsonProperty("phoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneNumber { get; set; }

        [JsonProperty("latitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Latitude { get; set; }

        [JsonProperty("longitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Longitude { get; set; }

        [JsonProperty("npi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Npi { get; set; }

        [JsonProperty("storeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StoreId { get; set; }

        /// <summary>
        /// Uses the same CvsPharmacyWorkingHoursDto as search results, so code that formats opening
        /// hours can serve both.
        /// </summary>
        [JsonProperty("workingHours", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CvsPharmacyWorkingHoursDto> WorkingHours { get; set; }

        [JsonProperty("isMaintenanceChoice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsMaintenanceChoice { get; set; }

        [JsonProperty("is90DayRetail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Is90DayRetail { get; set; }

        [JsonProperty("isVaccineNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsVaccineNetwork { get; set; }

        [JsonProperty("isProximityNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsProximityNetwork { get; set; }

        [JsonProperty("prefPharmInd", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? PrefPharmInd { get; set; }

        [JsonProperty("stateLicense", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StateLicense { get; set; }

        [JsonProperty("physicalDisabilityInd", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? PhysicalDisabilityInd { get; set; }

        [JsonProperty("cctInd", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? CctInd { get; set; }

        [JsonProperty("dispenseType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DispenseType { get; set; }

        /// <summary>
        /// Tri-state like the other flags: null means the key was absent, not false.
        /// </summary>
        [JsonProperty("isMemberChosen", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsMemberChosen { get; set; }
    }

    /// <summary>
    /// Every field is a string in whatever format the server sends, and nothing here parses times
    /// or weekdays. The break fields are null when the key is absent. Each pharmacy carries a
    /// collection of these, presumably one per weekday entry returned.
    /// </summary>
    public class CvsPharmacyWorkingHoursDto
    {
        [JsonProperty("weekday", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Weekday { get; set; }

        [JsonProperty("startTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StartTime { get; set; }

        [JsonProperty("endTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EndTime { get; set; }

        [JsonProperty("breakStart", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BreakStart { get; set; }

        [JsonProperty("breakEnd", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BreakEnd { get; set; }
    }

    /// <summary>
    /// The four location fields can be sent in any combination, and null ones are dropped. The key
    /// here is zipcode, while both pharmacy DTOs read zip, so values move between them by property
    /// assignment, not by reusing the JSON.
    /// </summary>
    public class CvsFindPharmacyRequest
    {
        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string State { get; set; }

        [JsonProperty("county", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string County { get; set; }

        [JsonProperty("zipcode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Zipcode { get; set; }

        [JsonProperty("memberToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberToken { get; set; }
    }

    /// <summary>
    /// Envelope for pharmacy search, with the same Status default as the other envelopes.
    /// </summary>
    public class BradadexResult_cvsFindPharmacyResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CvsFindPharmacyResultDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_cvsFindPharmacyResultStatus? Status { get; set; } = BradadexResult_cvsFindPharmacyResultStatus.Success;
    }

    /// <summary>
    /// Null when absent and empty when the server returns an empty array, so both cases need
    /// handling.
    /// </summary>
    public class CvsFindPharmacyResultDto
    {
        [JsonProperty("pharmacies", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CvsPharmacyDto> Pharmacies { get; set; }
    }

    /// <summary>
    /// One search result. Its pharmacyId key matches the one CvsSetPrimaryRequest sends. The many
    /// bool? service flags are each true, false or null, and null just means the key was absent.
    /// </summary>
    public class CvsPharmacyDto
    {
        [JsonProperty("pharmacyId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PharmacyId { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("address", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Address { get; set; }

        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string State { get; set; }

        [JsonProperty("zip", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Zip { get; set; }

        [JsonProperty("distance", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Distance { get; set; }

        [JsonProperty("phoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneNumber { get; set; }

        [JsonProperty("latitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Latitude { get; set; }

        [JsonProperty("longitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Longitude { get; set; }

        [JsonProperty("npi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Npi { get; set; }

        [JsonProperty("storeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StoreId { get; set; }

        [JsonProperty("workingHours", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CvsPharmacyWorkingHoursDto> WorkingHours { get; set; }

        [JsonProperty("isMaintenanceChoice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsMaintenanceChoice { get; set; }

        [JsonProperty("is90DayRetail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Is90DayRetail { get; set; }

        [JsonProperty("isVaccineNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsVaccineNetwork { get; set; }

        [JsonProperty("isProximityNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsProximityNetwork { get; set; }

        /// <summary>
        /// The class and dispense-type codes are kept as raw strings alongside their name and
        /// description strings, with no enum mapping.
        /// </summary>
        [JsonProperty("classCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ClassCode { get; set; }

        [JsonProperty("dispenseTypeCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DispenseTypeCode { get; set; }

        [JsonProperty("dispenseTypeDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DispenseTypeDescription { get; set; }

        [JsonProperty("dispenseTypeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DispenseTypeName { get; set; }

        [JsonProperty("hasBloodPressureScreening", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasBloodPressureScreening { get; set; }

        [JsonProperty("hasDME", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasDME { get; set; }

        [JsonProperty("hasDelivery", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasDelivery { get; set; }

        [JsonProperty("hasDriveThru", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasDriveThru { get; set; }

        [JsonProperty("hasFluShots", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasFluShots { get; set; }

        [JsonProperty("hasOnsiteClinic", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasOnsiteClinic { get; set; }

        [JsonProperty("hasVaccination", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasVaccination { get; set; }

        [JsonProperty("is24Hours", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Is24Hours { get; set; }

        [JsonProperty("is7Days", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Is7Days { get; set; }

        [JsonProperty("is90DayRXMaintenance", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Is90DayRXMaintenance { get; set; }

        [JsonProperty("isPreferredNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPreferredNetwork { get; set; }

        [JsonProperty("preparesCompounds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? PreparesCompounds { get; set; }

        /// <summary>
        /// Null when the key is absent. Its fields are all strings, including the indicators that
        /// CvsPrimaryPharmacyDto reads as bool?.
        /// </summary>
        [JsonProperty("additionalDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CvsAdditionalDetailsDto AdditionalDetails { get; set; }
    }

    /// <summary>
    /// Holds every value as a string, including cctIndicator and physicalDisabilityIndicator, which
    /// the primary pharmacy DTO types as bool?. SpokenLanguages is one string, not a list, and no
    /// splitting is done here.
    /// </summary>
    public class CvsAdditionalDetailsDto
    {
        [JsonProperty("cctIndicator", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CctIndicator { get; set; }

        [JsonProperty("county", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string County { get; set; }

        [JsonProperty("pharmacyType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PharmacyType { get; set; }

        [JsonProperty("physicalDisabilityIndicator", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhysicalDisabilityIndicator { get; set; }

        [JsonProperty("stateLicense", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StateLicense { get; set; }

        [JsonProperty("websiteURL", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WebsiteURL { get; set; }

        [JsonProperty("spokenLanguages", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SpokenLanguages { get; set; }
    }

    /// <summary>
    /// Carries the three keys that identify which pharmacy to set for which plan and member. It
    /// reuses the pharmacyId key from CvsPharmacyDto and the planId and memberToken keys from
    /// member lookup.
    /// </summary>
    public class CvsSetPrimaryRequest
    {
        [JsonProperty("pharmacyId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PharmacyId { get; set; }

        [JsonProperty("planId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanId { get; set; }

        [JsonProperty("memberToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberToken { get; set; }
    }

    /// <summary>
    /// Data is typed object, so Json.NET fills it with a JObject, a JArray or a primitive value,
    /// depending on the JSON. Callers must inspect or convert it before use.
    /// </summary>
    public class BradadexResult_cvsSetPrimaryResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_cvsSetPrimaryResultStatus? Status { get; set; } = BradadexResult_cvsSetPrimaryResultStatus.Success;
    }

    /// <summary>
    /// Has no properties, so it always serializes to an empty JSON object.
    /// </summary>
    public class CvsFindRepresentativeDrugRequest
    {
    }

    /// <summary>
    /// Same envelope layout with an untyped object Data. The Status default behaves as it does in
    /// the typed envelopes.
    /// </summary>
    public class BradadexResult_cvsFindRepresentativeDrugResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_cvsFindRepresentativeDrugResultStatus? Status { get; set; } = BradadexResult_cvsFindRepresentativeDrugResultStatus.Success;
    }

    /// <summary>
    /// Has no properties and always serializes to an empty JSON object.
    /// </summary>
    public class CvsFormularyAltRequest
    {
    }

    /// <summary>
    /// Untyped Data again, read as JObject, JArray or a primitive. A response without a status key
    /// still reports Success through the initializer.
    /// </summary>
    public class BradadexResult_cvsFormularyAltResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_cvsFormularyAltResultStatus? Status { get; set; } = BradadexResult_cvsFormularyAltResultStatus.Success;
    }
}
