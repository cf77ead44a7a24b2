using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Files;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Claim lookups cover the primary member and dependents. The methods that return nullable results
/// hand back null when there is nothing to show, so callers must check for null before using the
/// result.
/// </summary>
public interface IClaimService
{
    /// <summary>
    ///  Returns all(primary and dependents) Claim Summaries List for the Claim Filter input
    /// </summary>
    /// <param name="startDate"></param>
    /// <param name="endDate"></param>
    /// <param name="claimType"></param>
    /// <param name="includePendedClaims"></param>
    /// <returns>IEnumerable<ClaimSummary></returns>
    Task<IEnumerable<ClaimSummary>> GetClaims(DateTime startDate, DateTime endDate, ClaimsConstants.ClaimTypeFilter claimType, bool includePendedClaims = false);

    /// <summary>
    /// Returns Claim Details
    /// </summary>
    /// <param name="claimSummary"></param>
    Task<Claim?> GetClaimDetailAsync(ClaimSummary claimSummary);

    /// <summary>
    ///  Returns the Claim Document as a byte array
    /// </summary>
    /// <param name="x_bradadex_docKey"></param>
    /// <param name="x_bradadex_docType"></param>
    /// <param name="x_bradadex_memberId"></param>
    /// <param name="x_bradadex_groupId"></param>
    /// <param name="docType"></param>
    /// <returns>FileResult or exception(IR506 Claim Documents Error 500 Internal Server Error)</returns>
    Task<FileResult?> GetClaimDocument(string x_bradadex_docKey, string x_bradadex_docType, string x_bradadex_memberId, string x_bradadex_groupId, string docType);

    /// <summary>
    ///  Returns the Claim Document found for selected member based on documentId  performing a serach for the claim within the last twelve monts
    /// </summary>
    /// <param name="claimDetailsRequest"></param>
    /// <returns>ClaimDocInfo or exception</returns>
    Task<ClaimDocInfo?> GetClaimDocInfoResponseAsync(ClaimDetailsRequest claimDetailsRequest);
}
