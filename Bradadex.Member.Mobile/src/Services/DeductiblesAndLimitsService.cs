/*
 * Turns member portal accumulator data into view models for the deductible, out-of-pocket and
 * other-limit screens. GetDeductiblesAndLimitsAsync and GetLimitsAsync both fetch the same list
 * from the portal client. The first flattens every entry's accumulators into one list of
 * Deductible items, and the second groups other-limit accumulators into LimitStatus cards.
 * GetDeductiblesLimitsDashboardAsync fetches a separate dashboard payload and maps it with
 * AutoMapper. Each public method runs its work inside the base class CallAsync under an operation
 * name and returns the Value of the resulting response, while two private helpers derive a
 * carry-over year and a network label from accumulator fields.
 */
using System.Globalization;
using AutoMapper;
using Bradadex.Common;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.MemberPortal;
using Bradadex.Services.MemberPortalApi;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Microsoft.Extensions.Logging;
using Accumulator = Bradadex.Member.Mobile.Abstractions.MemberPortalModels.Accumulator;
using IndividualUsage = Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IndividualUsage;
using OtherLimitAccumulator = Bradadex.Member.Mobile.Abstractions.MemberPortalModels.OtherLimitAccumulator;
using AccumulatorEmbeddedOrAggregate = Bradadex.Member.Mobile.Abstractions.MemberPortalModels.AccumulatorEmbeddedOrAggregate;
using OtherLimitAccumulatorUnitType = Bradadex.Member.Mobile.Abstractions.MemberPortalModels.OtherLimitAccumulatorUnitType;

namespace Bradadex.Member.Mobile.Services;

/// <inheritdoc cref="IDeductiblesAndLimitsService" />
public class DeductiblesAndLimitsService : BaseService, IDeductiblesAndLimitsService
{
    private readonly ILogger<DeductiblesAndLimitsService> _logger;
    private readonly IMapper _mapper;
    private readonly IMemberPortalClient _memberPortalClient;

    /// <summary>
    /// The logger goes both to the base class and to a local field, which the debug messages at the
    /// start of the fetch methods use.
    /// </summary>
    public DeductiblesAndLimitsService(IAnalyticsService analyticsService,
        ILogger<DeductiblesAndLimitsService> logger,
        IMapper mapper, 
        IMemberPortalClient client) : base(analyticsService, logger)
    {
        _logger = logger;
        _mapper = mapper;
        _memberPortalClient = client;
    }

    /// <inheritdoc cref="IDeductiblesAndLimitsService.GetDeductiblesAndLimitsAsync" />
    public async Task<List<Deductible>> GetDeductiblesAndLimitsAsync()
    {
        _logger.LogDebug("DeductiblesAndLimitsService.GetDeductiblesAndLimitsAsync started");
        var result = await CallAsync(async () =>
        {
            var response = await _memberPortalClient.GetDeductibleLimitsFromApiAsync();

            // When IsAny reports no entries, the lambda returns a Failed error response instead of
            // building an empty model.
            if (!response.IsAny())
            {

                return Response<List<Deductible>>.Error(Result.Failed);
            }

            var model = new List<Deductible>();

            #region Deductible Accumulators

            // The SelectMany result selector pairs each accumulator with its parent entry, so the
            // plan-level fields (PlanType, IsSubscriberOnly, IsCurrentPlanYear) are copied onto
            // every item, and a null accumulator list counts as empty. For subscriber-only plans
            // the totals are summed from the individual usage rows, so rows with AmountMet 100 and
            // 50 give SpentAmount 150; Sum skips null row values, and a null row list gives 0.0.
            // Other plans use the accumulator's own totals. IndividualHeaderText prefixes
            // "Individual " through a case-sensitive replace, so "In-Network Deductible" becomes
            // "Individual In-Network Deductible" but a lowercase "in-network" is left as it is.
            model.AddRange(response
                .SelectMany(deductiblesAndLimits => deductiblesAndLimits.DeductibleAccumulators ??
                                                    new List<Accumulator>()
                    , (deductiblesAndLimits, accumulator) => new Deductible
                    {
                        SpentAmount = deductiblesAndLimits.IsSubscriberOnly == true
                            ? accumulator.IndividualUsageList?.Sum(x => x.AmountMet) ?? 0.0
                            : accumulator.AmountMet ?? 0.0,

                        OutOfAmount = deductiblesAndLimits.IsSubscriberOnly == true
                            ? accumulator.IndividualUsageList?.Sum(x => x.Amount) ?? 0.0
                            : accumulator.Amount ?? 0.0,

                        HeaderText = accumulator.AccumulatorDescription,

                        IndividualHeaderText = accumulator.AccumulatorDescription
                            ?.Replace("In-Network",
                                "Individual In-Network",
                                StringComparison.Ordinal)
                            ?.Replace("Out-of-Network",
                                "Individual Out-of-Network",
                                StringComparison.Ordinal),

                        PlanType = deductiblesAndLimits.PlanType,
                        PlanStartDate = accumulator.PlanStartDate,
                        CarryOverAmount = accumulator.IndividualUsageList != null
                            ? accumulator.IndividualUsageList.Where(x => x.CarryOver.HasValue)
                                .Sum(x => x.CarryOver ?? 0.0)
                            : 0.0,
                        CarryOverYear = this.GetPreviousPlanYear(accumulator.PlanStartDate),

                        IsEmbedded = accumulator.EmbeddedOrAggregate is AccumulatorEmbeddedOrAggregate.Embedded
                                     || accumulator.EmbeddedOrAggregate is AccumulatorEmbeddedOrAggregate.Both,

                        NetworkStatus = GetNetworkStatus(accumulator.AccumulatorDescription),
                        IsCurrentPlanYear = deductiblesAndLimits.IsCurrentPlanYear ?? false,
                        ShowFamilyAggregator = accumulator.ShowFamilyAggregator,

                        IndividualUsageList = accumulator.IndividualUsageList?.Select(x => new Deductible
                        {
                            IsEmbedded = accumulator.EmbeddedOrAggregate is AccumulatorEmbeddedOrAggregate.Embedded
                                         || accumulator.EmbeddedOrAggregate is AccumulatorEmbeddedOrAggregate.Both,

                            SpentAmount = x.AmountMet ?? 0.0,
                            OutOfAmount = x.Amount ?? 0.0,
                            HeaderText = x.FullName,
                            IndividualHeaderText = x.FullName,
                            CarryOverAmount = x.CarryOver ?? 0.0
                        }),

                        IsSubscriberOnly = deductiblesAndLimits.IsSubscriberOnly
                    }));

            #endregion

            #region Out Of Pocket Accumulators

            // Out-of-pocket accumulators are shaped like the deductibles above, but the parent and
            // each child carry IsOutOfPocket = true, and no IndividualHeaderText is set on the
            // parent item.
            model.AddRange(response
                .SelectMany(deductiblesAndLimits => deductiblesAndLimits.OutOfPocketLimitAccumulators ??
                                                     new List<Accumulator>()
                    , (deductiblesAndLimits, accumulator) => new Deductible
                    {
                        SpentAmount = deductiblesAndLimits.IsSubscriberOnly == true
                            ? accumulator.IndividualUsageList?.Sum(x => x.AmountMet) ?? 0.0
                            : accumulator.AmountMet ?? 0.0,

                        OutOfAmount = deductiblesAndLimits.IsSubscriberOnly == true
                            ? accumulator.IndividualUsageList?.Sum(x => x.Amount) ?? 0.0
                            : accumulator.Amount ?? 0.0,

                        HeaderText = accumulator.AccumulatorDescription,
                        PlanType = deductiblesAndLimits.PlanType,
                        PlanStartDate = accumulator.PlanStartDate,
                        IsOutOfPocket = true,
                        CarryOverAmount = accumulator.IndividualUsageList != null
                            ? accumulator.IndividualUsageList.Where(x => x.CarryOver.HasValue)
                                .Sum(x => x.CarryOver ?? 0.0)
                            : 0.0,
                        CarryOverYear = this.GetPreviousPlanYear(accumulator.PlanStartDate),

                        IsEmbedded = accumulator.EmbeddedOrAggregate is AccumulatorEmbeddedOrAggregate.Embedded
                                     || accumulator.EmbeddedOrAggregate is AccumulatorEmbeddedOrAggregate.Both,

                        NetworkStatus = GetNetworkStatus(accumulator.AccumulatorDescription),
                        IsSubscriberOnly = deductiblesAndLimits.IsSubscriberOnly,
                        IsCurrentPlanYear = deductiblesAndLimits.IsCurrentPlanYear ?? false,
                        ShowFamilyAggregator = accumulator.ShowFamilyAggregator,

                        IndividualUsageList = accumulator.IndividualUsageList?.Select(x => new Deductible
                        {
                            IsEmbedded = accumulator.EmbeddedOrAggregate is AccumulatorEmbeddedOrAggregate.Embedded
                                         || accumulator.EmbeddedOrAggregate is AccumulatorEmbeddedOrAggregate.Both,

                            SpentAmount = x.AmountMet ?? 0.0,
                            OutOfAmount = x.Amount ?? 0.0,
                            HeaderText = x.FullName,
                            IndividualHeaderText = x.FullName,
                            CarryOverAmount = x.CarryOver ?? 0.0,
                            IsOutOfPocket = true
                        }),
                    }));

            #endregion

            #region Other Limitation Accumulators

            // Other-limit accumulators become marker items flagged IsOtherLimit that carry only
            // plan fields and a network label; their amounts are built per person by
            // GetLimitsAsync instead.
            model.AddRange(response
                .SelectMany(deductiblesAndLimits => deductiblesAndLimits.OtherLimitAccumulators ?? new List<OtherLimitAccumulator>(), (deductiblesAndLimits, accumulator) => new Deductible
                {
                    PlanType = deductiblesAndLimits.PlanType,
                    PlanStartDate = accumulator.PlanStartDate,
                    IsOtherLimit = true,
                    IsSubscriberOnly = deductiblesAndLimits.IsSubscriberOnly,
                    IsCurrentPlanYear = deductiblesAndLimits.IsCurrentPlanYear ?? false,
                    NetworkStatus = GetNetworkStatus(accumulator.AccumulatorDescription)
                }));

            #endregion
            // The list order is all deductibles, then all out-of-pocket items, then all other
            // limits, each group following the response order.
            return new Response<List<Deductible>>(model, Result.Success);
        }, "GetDeductiblesAndLimitsAsync");

        return result.Value;
    }

    /// <inheritdoc cref="IDeductiblesAndLimitsService.GetDeductiblesLimitsDashboardAsync" />
    public async Task<DeductiblesLimitsDashboardResult?> GetDeductiblesLimitsDashboardAsync()
    {
        // The dashboard uses its own client call; only a null response is treated as failure here.
        var result = await CallAsync(async () =>
        {
            var response = await _memberPortalClient.DeductiblesLimitsDashboardAsync();
            if (response == null)
            {
                return Response<DeductiblesLimitsDashboardResult>.Error(Result.Failed);
            }
            // Only the response's Data payload is mapped, not the wrapper around it.
            return new Response<DeductiblesLimitsDashboardResult>(_mapper.Map<DeductiblesLimitsDashboardResult>(response.Data), Result.Success);
        }, "GetDeductiblesLimitsDashboardAsync");

        return result.Value;
    }

    /// <inheritdoc cref="IDeductiblesAndLimitsService.GetLimitsAsync" />
    public async Task<List<LimitStatus>?> GetLimitsAsync()
    {
        _logger.LogDebug("DeductiblesAndLimitsService.GetLimitsAsync started");
        var result = await CallAsync(async () =>
        {
            var response = await _memberPortalClient.GetDeductibleLimitsFromApiAsync();


            if (!response.IsAny())
            {
                return Response<List<LimitStatus>>.Error(Result.Failed);
            }

            var model = new List<LimitStatus>();
            // The anonymous projection keeps each other-limit accumulator together with its
            // parent's plan-year flag and plan type, which the grouping below needs.
            var otherLimitAccumulators = response
                .SelectMany(deductiblesAndLimits => deductiblesAndLimits.OtherLimitAccumulators ??
                                                    new List<OtherLimitAccumulator>(),
                    (deductiblesAndLimits, accumulator) =>
                        new
                        {
                            accumulator,
                            deductiblesAndLimits.IsCurrentPlanYear,
                            deductiblesAndLimits.PlanType
                        });

            foreach (var otherLimitAccumulator in otherLimitAccumulators)
            {
                // Cards are matched on title, plan-year flag (a null flag counts as false) and
                // plan type, so two accumulators described as "Chiropractic Visits" for the same
                // current-year plan type merge their limits into one card.
                var limitStatus = model.FirstOrDefault(x =>
                    x.Title == otherLimitAccumulator.accumulator.AccumulatorDescription &&
                    x.IsCurrentPlanYear == (otherLimitAccumulator.IsCurrentPlanYear ?? false) &&
                    x.Type == otherLimitAccumulator.PlanType);
                if (limitStatus == null)
                {
                    // A new card starts with an empty Limits array so the append below always has
                    // a sequence to extend.
                    limitStatus = new LimitStatus
                    {
                        IsCurrentPlanYear = otherLimitAccumulator.IsCurrentPlanYear ?? false,
                        Title = otherLimitAccumulator.accumulator.AccumulatorDescription,
                        Type = otherLimitAccumulator.PlanType,
                        Limits = Array.Empty<LimitBase>()
                    };
                    model.Add(limitStatus);
                }

                // Each individual usage row (one per person) becomes one limit entry on the card;
                // a null row list adds nothing, but the card is still kept.
                foreach (var limit in otherLimitAccumulator.accumulator.IndividualUsageList ??
                                      new List<IndividualUsage>())
                {
                    // The unit type chooses the limit shape. Dollar gives a DollarLimit whose
                    // payment name is the description lowercased with the invariant culture.
                    // NumericCount gives a NonDollarLimit whose casts truncate, so Amount 12.0 and
                    // AmountMet 3.7 give Of 12 and Used 3. Any other unit type yields null and the
                    // row is skipped.
                    var addLimit = otherLimitAccumulator.accumulator.UnitType switch
                    {
                        OtherLimitAccumulatorUnitType.Dollar => new DollarLimit
                        {
                            Description = limit.FullName,
                            LimitPaymentName =
                                otherLimitAccumulator.accumulator.AccumulatorDescription.ToLower(
                                    CultureInfo.InvariantCulture),
                            SpentAmount = limit.AmountMet ?? 0.0,
                            FooterA = new LocalizedString("Deductibles_Limits_OtherLimits_FooterA"),
                            FooterB = new LocalizedString("Deductibles_Limits_OtherLimitsFooterB"),
                            OutOfAmount = limit.Amount ?? 0.0
                        },
                        OtherLimitAccumulatorUnitType.NumericCount => new NonDollarLimit
                        {
                            Description = limit.FullName,
                            Of = (int)(limit.Amount ?? 0.0),
                            Used = (int)(limit.AmountMet ?? 0.0),
                            Units = new LocalizedString("Deductibles_Limits_Vists_Unit")
                        },
                        _ => (LimitBase?)null
                    };

                    if (addLimit != null)
                    {
                        // Append returns a new sequence instead of changing the existing one, so
                        // the result is stored back on the card; a null Limits falls back to a
                        // one-element array.
                        limitStatus.Limits = limitStatus.Limits?.Append(addLimit) ??
                                             new[]
                                             {
                                                 addLimit
                                             };
                    }
                }
            }

            return new Response<List<LimitStatus>>(model, Result.Success);
        }, "GetLimitsAsync");

        return result.Value;
    }

    /// <summary>
    /// The date is parsed with the current culture's rules; a start date in year N gives "N-1" as
    /// text, while a null or unparseable value gives an empty string instead of null.
    /// </summary>
    private string? GetPreviousPlanYear(string date)
    {
        if (DateTime.TryParse(date, out var d))
        {
            return d.AddYears(-1).Year.ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Matching ignores case and runs in order, so a description that mentions both "in-network"
    /// and "out-of-network" is labelled In-Network. Descriptions containing "domestic" or "dental",
    /// or exactly equal to "yearly out-of-pocket", also count as In-Network. Anything longer, such
    /// as "yearly out-of-pocket maximum", fails the exact match and falls through to the
    /// out-of-network check.
    /// </summary>
    private string GetNetworkStatus(string? description)
    {
        if (string.IsNullOrWhiteSpace(description)) return string.Empty;

        if (description.Contains("in-network", StringComparison.OrdinalIgnoreCase) ||
            description.Contains("domestic", StringComparison.OrdinalIgnoreCase) ||
            description.Contains("dental", StringComparison.OrdinalIgnoreCase) ||
            description.Equals("yearly out-of-pocket", StringComparison.OrdinalIgnoreCase))
            return "In-Network";

        if (description.Contains("out-of-network", StringComparison.OrdinalIgnoreCase))
            return "Out-of-Network";

        // Null, blank and unrecognised descriptions all produce an empty label, so callers cannot
        // tell these cases apart.
        return string.Empty;
    }
}
