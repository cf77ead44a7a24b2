/*
 * Json.NET data shapes for the deductibles and limits dashboard. The envelope carries one list of
 * DeductiblesAndLimitsResponse, one per coverage entry. Each entry holds three lists: deductible
 * and out-of-pocket progress use Accumulator, and other limits use OtherLimitAccumulator. Both
 * accumulator kinds break their totals down per person through IndividualUsage. Enum fields travel
 * as strings through StringEnumConverter, whose wire text comes from the EnumMember values. Every
 * value is stored as received and none is computed here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// Same envelope shape as the claims result. Status stays Success when the key is missing or
    /// null, because ignored nulls leave the initializer in place.
    /// </summary>
    public class BradadexResult_deductiblesLimitsDashboardResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DeductiblesLimitsDashboardResultDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_deductiblesLimitsDashboardResultDtoStatus? Status { get; set; } = BradadexResult_deductiblesLimitsDashboardResultDtoStatus.Success;
    }

    /// <summary>
    /// DeductiblesAndLimits is null when the key is absent and an empty List&lt;T&gt; for [].
    /// </summary>
    public class DeductiblesLimitsDashboardResultDto
    {
        [JsonProperty("deductiblesAndLimits", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<DeductiblesAndLimitsResponse> DeductiblesAndLimits { get; set; }
    }

    /// <summary>
    /// One coverage entry. Its three accumulator lists are separate keys, and any of them can be
    /// null independently of the others.
    /// </summary>
    public class DeductiblesAndLimitsResponse
    {
        [JsonProperty("coverageType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CoverageType { get; set; }

        [JsonProperty("planName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanName { get; set; }

        [JsonProperty("planType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanType { get; set; }

        /// <summary>
        /// NumberOfFamilyMembers and IsSubscriberOnly arrive as separate fields, and neither is
        /// derived from the other here.
        /// </summary>
        [JsonProperty("numberOfFamilyMembers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? NumberOfFamilyMembers { get; set; }

        [JsonProperty("isSubscriberOnly", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSubscriberOnly { get; set; }

        [JsonProperty("isCurrentPlanYear", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCurrentPlanYear { get; set; }

        [JsonProperty("noCoverage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? NoCoverage { get; set; }

        /// <summary>
        /// Deductible and out-of-pocket lists share the Accumulator type. Code written for one
        /// therefore reads the other, and Accumulator has plan-level amounts that
        /// OtherLimitAccumulator lacks.
        /// </summary>
        [JsonProperty("deductibleAccumulators", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Accumulator> DeductibleAccumulators { get; set; }

        [JsonProperty("outOfPocketLimitAccumulators", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Accumulator> OutOfPocketLimitAccumulators { get; set; }

        [JsonProperty("otherLimitAccumulators", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<OtherLimitAccumulator> OtherLimitAccumulators { get; set; }
    }

    /// <summary>
    /// Progress toward one limit, holding plan-level amounts together with a per-person breakdown
    /// in IndividualUsageList.
    /// </summary>
    public class Accumulator
    {
        [JsonProperty("accumulatorDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccumulatorDescription { get; set; }

        /// <summary>
        /// Plan dates are unparsed strings, as in the claims models.
        /// </summary>
        [JsonProperty("planStartDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanStartDate { get; set; }

        [JsonProperty("planEndDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanEndDate { get; set; }

        /// <summary>
        /// PercentageMet and PercentageRemaining are read as sent. Nothing here checks them against
        /// Amount and AmountMet or against each other.
        /// </summary>
        [JsonProperty("percentageMet", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PercentageMet { get; set; }

        [JsonProperty("percentageRemaining", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PercentageRemaining { get; set; }

        [JsonProperty("individualUsageList", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<IndividualUsage> IndividualUsageList { get; set; }

        /// <summary>
        /// InvalidFamilyAmount, ShowFamilyAggregator and IsEmbedded are plain received flags. Each
        /// is null when absent, and none is computed on this side.
        /// </summary>
        [JsonProperty("invalidFamilyAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? InvalidFamilyAmount { get; set; }

        [JsonProperty("showFamilyAggregator", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowFamilyAggregator { get; set; }

        [JsonProperty("isEmbedded", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsEmbedded { get; set; }

        [JsonProperty("isValidDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsValidDate { get; set; }

        /// <summary>
        /// Two separate nullable flags, with nothing enforcing that exactly one of them is true.
        /// </summary>
        [JsonProperty("isInNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsInNetwork { get; set; }

        [JsonProperty("isOutOfNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsOutOfNetwork { get; set; }

        [JsonProperty("amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount { get; set; }

        [JsonProperty("amountMet", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? AmountMet { get; set; }

        [JsonProperty("amountRemaining", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? AmountRemaining { get; set; }

        /// <summary>
        /// A JSON value of "Visits" reads as Visits (1). Since Json.NET's StringEnumConverter also
        /// accepts integers by default, a bare 1 reads the same way.
        /// </summary>
        [JsonProperty("unitType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AccumulatorUnitType? UnitType { get; set; }

        /// <summary>
        /// Kept apart from the IsEmbedded flag above, and the two are not reconciled here.
        /// </summary>
        [JsonProperty("embeddedOrAggregate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AccumulatorEmbeddedOrAggregate? EmbeddedOrAggregate { get; set; }
    }

    /// <summary>
    /// The explicit numbers matter when an integer arrives on the wire or when the value is cast.
    /// The EnumMember text is what the string form uses.
    /// </summary>
    public enum AccumulatorUnitType
    {
        [EnumMember(Value = "Dollars")]
        Dollars = 0,

        [EnumMember(Value = "Visits")]
        Visits = 1,
    }

    /// <summary>
    /// Both is a third member in its own right, not a flag combination, since the enum has no
    /// [Flags] and 2 is not Aggregate | Embedded.
    /// </summary>
    public enum AccumulatorEmbeddedOrAggregate
    {
        [EnumMember(Value = "Aggregate")]
        Aggregate = 0,

        [EnumMember(Value = "Embedded")]
        Embedded = 1,

        [EnumMember(Value = "Both")]
        Both = 2,
    }

    /// <summary>
    /// One person's share of an accumulator. Amounts are nullable and stored as received, and
    /// CarryOver is a separate received value.
    /// </summary>
    public class IndividualUsage
    {
        [JsonProperty("fullName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FullName { get; set; }

        [JsonProperty("memberId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [JsonProperty("carryOver", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CarryOver { get; set; }

        [JsonProperty("invalidFamilyAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? InvalidFamilyAmount { get; set; }

        [JsonProperty("familyRole", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FamilyRole { get; set; }

        [JsonProperty("amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount { get; set; }

        [JsonProperty("amountMet", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? AmountMet { get; set; }

        [JsonProperty("amountRemaining", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? AmountRemaining { get; set; }

        [JsonProperty("percentageMet", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PercentageMet { get; set; }
    }

    /// <summary>
    /// Like Accumulator but with no plan-level amount fields, so usage figures exist only per
    /// person in IndividualUsageList.
    /// </summary>
    public class OtherLimitAccumulator
    {
        [JsonProperty("accumulatorDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccumulatorDescription { get; set; }

        [JsonProperty("planStartDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanStartDate { get; set; }

        [JsonProperty("planEndDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanEndDate { get; set; }

        [JsonProperty("individualUsageList", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<IndividualUsage> IndividualUsageList { get; set; }

        [JsonProperty("isValidDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsValidDate { get; set; }

        [JsonProperty("isInNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsInNetwork { get; set; }

        [JsonProperty("isOutOfNetwork", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsOutOfNetwork { get; set; }

        /// <summary>
        /// Uses its own enum, whose wire strings differ from AccumulatorUnitType's.
        /// </summary>
        [JsonProperty("unitType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public OtherLimitAccumulatorUnitType? UnitType { get; set; }
    }

    /// <summary>
    /// "Dollar" here and "Dollars" in AccumulatorUnitType are different wire strings. A name-based
    /// conversion between the two enums fails, while a numeric cast maps 0 to 0.
    /// </summary>
    public enum OtherLimitAccumulatorUnitType
    {
        [EnumMember(Value = "Dollar")]
        Dollar = 0,

        [EnumMember(Value = "NumericCount")]
        NumericCount = 1,
    }
}
