using System.Collections.Generic;
using System.Threading.Tasks;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.MemberPortal;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Service for accessing member's deductibles and limits information
/// </summary>
public interface IDeductiblesAndLimitsService
{
    /// <summary>
    /// Gets the member's deductibles and limits
    /// </summary>
    /// <returns>A list of <see cref="Deductible"/></returns>
    Task<List<Deductible>?> GetDeductiblesAndLimitsAsync();

    /// <summary>
    /// Gets the member's limits
    /// </summary>
    /// <returns>A list of <see cref="LimitStatus"/></returns>
    Task<List<LimitStatus>?> GetLimitsAsync();

    /// <summary>
    /// Gets the total amount members spend out of pocket for themselves and their covered family members.
    /// Includes deductibles, copays, and coinsurance.
    /// </summary>
    /// <returns>DeductiblesLimitsDashboardResult</returns>
    Task<DeductiblesLimitsDashboardResult?> GetDeductiblesLimitsDashboardAsync();
}
