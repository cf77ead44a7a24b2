/*
 * Fetches claim lists, claim details, document info and documents from the member portal client.
 * Each call is wrapped in the base class's CallAsync. Inside, each lambda returns either a value
 * mapped with AutoMapper or an error response with Result.Failed when the portal answers null. The
 * public methods then return only the Value of that response. Documents are handled differently:
 * they are streamed, buffered in memory and written to the documents directory through the file
 * directory service.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Files;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services.Data
{
    /// <summary>
    /// Claims of the member and the family members they may see, their details and documents, from
    /// the member portal. Failures are logged by CallAsync and answered as no result (null).
    /// </summary>
    public class ClaimService : BaseService, IClaimService
    {
        private IMemberPortalClient PortalApiClient;
        private IMapper _mapper;
        private IFileDirectoryService _fileDirectoryService;

        public ClaimService(IAnalyticsService analyticsService, ILogger<ClaimService> logger, IMemberPortalClient client, IMapper mapper, IFileDirectoryService fileDirectoryService)
            : base(analyticsService, logger)
        {
            PortalApiClient = client;
            _mapper = mapper;
            _fileDirectoryService = fileDirectoryService;
        }

        public async Task<IEnumerable<ClaimSummary>> GetClaims(DateTime startDate, DateTime endDate, ClaimsConstants.ClaimTypeFilter claimType, bool includePendedClaims = false)
        {
            var response = await CallAsync<IEnumerable<ClaimSummary>>(async () =>
            {
                // AllTypes goes as "AllTypes", which the portal reads as no type filter.
                ClaimsResponse? ret = await PortalApiClient.MemberClaimsAllAsync(new GetClaimsRequest
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    ClaimType = claimType.ToString(),
                    IncludePendedClaims = includePendedClaims,
                });
                // A missing Claims list maps to an empty list, so only a null response counts as
                // failed.
                return ret == null ? Response<IEnumerable<ClaimSummary>>.Error(Result.Failed) : _mapper.Map<List<ClaimSummary>>(ret.Claims ?? []);
            });

            return response.Value!;
        }

        public async Task<Claim?> GetClaimDetailAsync(ClaimSummary claimSummary)
        {
            var response = await CallAsync<Claim>(async () =>
            {
                ClaimDetailsResponse? ret = await PortalApiClient.MemberClaimDetailAsync(new ClaimDetailsRequest
                {
                    ClaimId = claimSummary.ClaimId,
                    ClaimSource = claimSummary.Source,
                    GroupId = claimSummary.GroupId,
                    MemberId = claimSummary.MemberId,
                });
                // The detail is mapped onto a Claim first built from the summary, so any field the
                // detail mapping does not set keeps the summary's value.
                return ret == null ? Response<Claim>.Error(Result.Failed) : _mapper.Map(ret, _mapper.Map<Claim>(claimSummary));
            });

            return response.Value;
        }

        /// <summary>
        /// Downloads the document and saves it in the documents folder as {docType}_{docKey}.pdf.
        /// </summary>
        public async Task<FileResult?> GetClaimDocument(string x_bradadex_docKey, string x_bradadex_docType, string x_bradadex_memberId, string x_bradadex_groupId, string docType)
        {
            var response = await CallAsync<FileResult?>(async () =>
            {
                using FileResponse file = await PortalApiClient.MemberClaimGetDocumentAsync(x_bradadex_docKey, x_bradadex_docType, x_bradadex_memberId, x_bradadex_groupId);
                // The whole document is held in memory before it is written. The portal file
                // response is disposed when the lambda ends.
                using var content = new MemoryStream();
                await file.Stream.CopyToAsync(content);
                // For example, docType "EOB" with key "A1" is saved as "EOB_A1.pdf".
                return await _fileDirectoryService.SaveFileAsync($"{docType}_{x_bradadex_docKey}.pdf", content.ToArray(), FileDirectory.DocumentsDirectory);
            });

            return response.Value;
        }

        public async Task<ClaimDocInfo?> GetClaimDocInfoResponseAsync(ClaimDetailsRequest claimDetailsRequest)
        {
            var response = await CallAsync<ClaimDocInfo>(async () =>
            {
                ClaimDocInfoResponse? ret = await PortalApiClient.MemberClaimDocInfoAsync(claimDetailsRequest);
                // The request goes to the portal exactly as given. A null answer is a failed
                // result.
                return ret == null ? Response<ClaimDocInfo>.Error(Result.Failed) : _mapper.Map<ClaimDocInfo>(ret);
            });

            return response.Value;
        }
    }
}
