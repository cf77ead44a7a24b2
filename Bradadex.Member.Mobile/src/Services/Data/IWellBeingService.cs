/*
 * Gathers well-being calls: reading limits, reimbursements and info, creating a claim, and looking
 * up a claim ID by status URL. Only claim creation returns a non-nullable Response; every other
 * call may yield null.
 */
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.Services.Data;

public interface IWellBeingService
{
    Task<WellBeingLimitsResultData?> GetWellBeingLimitsAsync();
    Task<WellBeingLimitsResultData?> GetWellBeingLimitsAsync(CancellationToken cancellationToken);
    Task<Response<WellbeingReimbursementResultData >?> GetWellbeingReimbursementAsync();

    Task<Response<CreateWellbeingClaimRequestResultData>> CreateWellbeingClaimAsync(
        CreateWellbeingClaimRequestModel requestModel);

    Task<Response<ClaimStatusIdResult>?> GetClaimIdAsync(string statusUrl);
    Task<WellBeingInfoResultData?> GetWellBeingInfoAsync();
}
