/*
 * Declares calls for family and plan data: loading the family, ID cards filtered by the requested
 * card types, plan info and benefits, and the medical guide as raw bytes. Synchronous checks
 * decide feature and card access from a Family that is already loaded, and one check also needs
 * well-being limits.
 */
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.IdCards;
namespace Bradadex.Member.Mobile.Services.Data.Abstractions;

public interface IFamilyService
{
    Task<Family> GetFamilyAsync(bool forceUpdate = false);
    Task<FamilyResult> GetFamilyResultAsync();
    Task<IEnumerable<MediaContainer>> GetIdCardsAsync(IEnumerable<string> requestedCardTypes);
    Task<IEnumerable<MediaContainer>> GetIdCardsAsync(IEnumerable<string> requestedCardTypes, CancellationToken cancellationToken);
    bool CanMemberAccessDrugCostPharmacySearch(Family family);
    bool CanMemberAccessWellBeingReimbursements(Family family, WellBeingLimitsResultData wellBeingLimitsResultData);
    Task<List<PlanInfoMinified>> GetPlanInfoMinified(bool filterByClaimTypes);
    Task<PlanBenefits> GetPlanBenefitsAsync(bool forceUpdate = false);
    Task<byte[]> GetMemberMedicalGuideAsync(Family family);
    bool ShouldMemberSeePcpCard(Family family);
}

/// <summary>
/// Keeps a general failure separate from an API error when reporting outcomes.
/// </summary>
public enum Result
{
    Success,
    Failed,
    ApiError
}
