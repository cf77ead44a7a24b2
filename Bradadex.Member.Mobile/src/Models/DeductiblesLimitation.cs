/*
 * Deductible and limit accumulators for a dashboard. Each DeductiblesAndLimitsResponse groups
 * deductible, out-of-pocket and other-limit accumulators for one coverage and plan. Every
 * accumulator holds plan-level amounts plus an IndividualUsage list per family member. The unit
 * and embedded-or-aggregate enums default to Dollars and Aggregate when not assigned. The only
 * computed value is the formatted remaining amount on IndividualUsage.
 */
using System.Collections.Generic;
using Bradadex.Member.Mobile.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bradadex.Member.Mobile.Models
{
    public class DeductiblesLimitsDashboardResult
    {
        public ICollection<DeductiblesAndLimitsResponse> DeductiblesAndLimits { get; set; }
    }
    public class DeductiblesAndLimitsResponse
    {
        public string CoverageType { get; set; }

        public string PlanName { get; set; }

        public string PlanType { get; set; }

        public int? NumberOfFamilyMembers { get; set; }

        public bool? IsSubscriberOnly { get; set; }

        public bool? IsCurrentPlanYear { get; set; }

        public bool? NoCoverage { get; set; }

        public ICollection<Accumulator> DeductibleAccumulators { get; set; }

        public ICollection<Accumulator> OutOfPocketLimitAccumulators { get; set; }

        public ICollection<OtherLimitAccumulator> OtherLimitAccumulators { get; set; }
    }
    public class Accumulator
    {
        #region using JsonPropertyAttribute due to naming convention for this property
        /// <summary>
        /// Binds the JSON name "accumulatorDescription" explicitly, and Required.Default lets the
        /// member be absent. Under NullValueHandling.Ignore, a null is left out on serialization
        /// and not assigned on deserialization.
        /// </summary>
        [JsonProperty("accumulatorDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccumulatorDescription { get; set; }
        #endregion
        public string PlanStartDate { get; set; }

        public string PlanEndDate { get; set; }

        /// <summary>
        /// Percentages are stored as supplied and are not computed from Amount and AmountMet here.
        /// </summary>
        public double? PercentageMet { get; set; }

        public double? PercentageRemaining { get; set; }

        public ICollection<IndividualUsage> IndividualUsageList { get; set; }
        
        public bool? InvalidFamilyAmount { get; set; }

        public bool? ShowFamilyAggregator { get; set; }

        public bool? IsEmbedded { get; set; }

        public bool? IsValidDate { get; set; }

        public bool? IsInNetwork { get; set; }

        public bool? IsOutOfNetwork { get; set; }

        public double? Amount { get; set; }

        public double? AmountMet { get; set; }

        public double? AmountRemaining { get; set; }

        /// <summary>
        /// StringEnumConverter reads and writes the enum by name instead of by number. When no
        /// value is assigned, the initializer keeps Dollars.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public AccumulatorUnitType? UnitType { get; set; } = AccumulatorUnitType.Dollars;

        /// <summary>
        /// Defaults to Aggregate until assigned, and is converted by name as UnitType is.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public AccumulatorEmbeddedOrAggregate? EmbeddedOrAggregate { get; set; } = AccumulatorEmbeddedOrAggregate.Aggregate;
    }
    public class IndividualUsage
    {
        public string FullName { get; set; }

        public string MemberId { get; set; }

        public double? CarryOver { get; set; }

        public bool? InvalidFamilyAmount { get; set; }

        public string FamilyRole { get; set; }

        public double? Amount { get; set; }

        public double? AmountMet { get; set; }

        public double? AmountRemaining { get; set; }

        public double? PercentageMet { get; set; }

        /// <summary>
        /// Computes Amount minus AmountMet with nulls taken as 0.0, then formats the result with
        /// the "c0" format through StringHelper.FormatAsCurrency. For example, Amount 1500 and
        /// AmountMet 400 pass 1100. A null AmountMet passes the full Amount. The AmountRemaining
        /// and CarryOver properties are not used.
        /// </summary>
        public string RemainingAmount
        {
            get
            {
                return StringHelper.FormatAsCurrency(
                       (Amount ?? 0.0) - (AmountMet ?? 0.0), "c0");
            }
        }
    }

    #region Other

    /// <summary>
    /// A narrower accumulator with no top-level amounts or percentages, so the usage figures exist
    /// only per individual.
    /// </summary>
    public class OtherLimitAccumulator
    {
        
        public string AccumulatorDescription { get; set; }

        public string PlanStartDate { get; set; }

        public string PlanEndDate { get; set; }

        public ICollection<IndividualUsage> IndividualUsageList { get; set; }

        public bool? IsValidDate { get; set; }

        public bool? IsInNetwork { get; set; }

        public bool? IsOutOfNetwork { get; set; }

        /// <summary>
        /// Defaults to Dollars when unassigned. Unlike Accumulator.UnitType, it has no
        /// StringEnumConverter attribute.
        /// </summary>
        public OtherLimitAccumulatorUnitType? UnitType { get; set; } = OtherLimitAccumulatorUnitType.Dollars;
    }

    #endregion
}
