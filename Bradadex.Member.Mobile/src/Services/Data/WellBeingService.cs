/*
 * Fetches wellbeing limits, reimbursement and general wellbeing info from the member portal API,
 * submits wellbeing claims, and looks up a claim ID from a status URL. Each public method passes a
 * lambda to the inherited CallAsync. The lambda awaits one portal client call, turns a null result
 * into a Failed error response, and otherwise maps only the result's Data through AutoMapper. The
 * limits and info methods return the response's Value alone, while the others hand back the whole
 * Response.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services.Data
{
    public class WellBeingService : BaseService, IWellBeingService
    {
        private readonly Lazy<IMemberPortalClient> _client;
        /// <summary>
        /// Reading Lazy.Value builds the portal client on first use, which is the first API call,
        /// not when this service is constructed.
        /// </summary>
        private IMemberPortalClient PortalApiClient => _client.Value;
        private IMapper _mapper;
        public WellBeingService(IAnalyticsService analyticsService, ILogger<WellBeingService> logger, Lazy<IMemberPortalClient> client, IMapper mapper)
            :base(analyticsService, logger)
        {
            _client = client;
            _mapper = mapper;
        }
        public async Task<WellBeingLimitsResultData> GetWellBeingLimitsAsync()
        {
            // Passes CancellationToken.None, so a call made through this overload cannot be
            // cancelled.
            return await GetWellBeingLimitsAsync(CancellationToken.None);
        }

        public async Task<WellBeingLimitsResultData> GetWellBeingLimitsAsync(CancellationToken cancellationToken)
        {
            var response = await CallAsync<WellBeingLimitsResultData>(async () =>
            {
                BradadexResult_getWellbeingLimitsResult? ret = await PortalApiClient.WellbeingLimitsAsync(cancellationToken);
                // A null API result becomes a Failed error. Otherwise the result wrapper is
                // dropped and only its Data is mapped.
                return ret == null ? Response<WellBeingLimitsResultData>.Error(Result.Failed) : _mapper.Map<WellBeingLimitsResultData>(ret.Data);
            });

            // Only Value is returned, so the caller does not receive the Response's error status.
            return response.Value!;
        }

        public async Task<Response<WellbeingReimbursementResultData>> GetWellbeingReimbursementAsync()
        {
            var response = await CallAsync<WellbeingReimbursementResultData>(async () =>
            {
                // No cancellation token is passed here, unlike the limits call.
                BradadexResult_getWellbeingReimbursementResult? ret = await PortalApiClient.WellbeingReimbursementAsync();
                return ret == null ? Response<WellbeingReimbursementResultData>.Error(Result.Failed) : _mapper.Map<WellbeingReimbursementResultData>(ret.Data);
            });

            return response;
        }

        public async Task<Response<CreateWellbeingClaimRequestResultData>> CreateWellbeingClaimAsync(CreateWellbeingClaimRequestModel requestModel)
        {
            var response = await CallAsync<CreateWellbeingClaimRequestResultData>(async () =>
            {
                // The app-side request model is mapped to the portal DTO before sending, so the
                // mapper must have a profile for that pair.
                BradadexResult_CreateWellbeingClaimInitialResult? ret = await PortalApiClient.CreateWellbeingClaimAsync(_mapper.Map<CreateWellbeingClaimRequestDto>(requestModel));
                return ret == null ? Response<CreateWellbeingClaimRequestResultData>.Error(Result.Failed) : _mapper.Map<CreateWellbeingClaimRequestResultData>(ret.Data);
            });

            return response;
        }

        public async Task<Response<ClaimStatusIdResult>> GetClaimIdAsync(string statusUrl)
        {
            var response = await CallAsync<ClaimStatusIdResult>(async () =>
            {
                // statusUrl is forwarded unchanged, with no check for null or empty here.
                BradadexResult_GetClaimIDResult? ret = await PortalApiClient.GetClaimIdAsync(statusUrl);
                return ret == null ? Response<ClaimStatusIdResult>.Error(Result.Failed) : _mapper.Map<ClaimStatusIdResult>(ret.Data);
            });

            return response;
        }

        public async Task<WellBeingInfoResultData?> GetWellBeingInfoAsync()
        {
            var response = await CallAsync<WellBeingInfoResultData>(async () =>
            {
                BradadexResult_getWellbeingResult? ret = await PortalApiClient.WellbeingAsync();
                return ret == null ? Response<WellBeingInfoResultData>.Error(Result.Failed) : _mapper.Map<WellBeingInfoResultData>(ret.Data);
            });

            // Only Value is returned, so a Failed error reaches the caller without its status.
            return response.Value!;
        }
    }
}
