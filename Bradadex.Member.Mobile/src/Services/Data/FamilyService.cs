using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.IdCards;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;
using Family = Bradadex.Member.Mobile.Models.Family;
using PlanInfoMinified = Bradadex.Member.Mobile.Models.PlanInfoMinified;

namespace Bradadex.Member.Mobile.Services.Data
{
    /// <summary>
    /// Family, plans and ID cards of the signed-in member from the member portal. Answers are cached
    /// by the client's InMemoryCacheHandler; forceUpdate marks the request with X-Force-Refresh
    /// (BaseService.ConfigRequest) so a fresh answer is fetched.
    /// </summary>
    public class FamilyService : BaseService, IFamilyService
    {
        // The claim types of the claims filter, as plan categories (Medical, Dental, Pharmacy...).
        private static readonly string[] ClaimPlanCategories = Enum.GetNames(typeof(ClaimsConstants.ClaimTypeFilter));

        private readonly Lazy<IMemberPortalClient> _client;
        private IMemberPortalClient PortalApiClient => _client.Value;
        private IMapper _mapper;

        public FamilyService(IAnalyticsService analyticsService, ILogger<FamilyService> logger, Lazy<IMemberPortalClient> client, IMapper mapper)
            : base(analyticsService, logger)
        {
            // The client is built on first use, so the service can be built before the config is.
            _client = client;
            _mapper = mapper;
        }

        public async Task<Family> GetFamilyAsync(bool forceUpdate = false)
        {
            var response = await CallAsync<Family>(async () =>
            {
                ForceRefresh(forceUpdate, MemberPortalRoutes.GetFamily);
                BradadexResult_family? ret = await PortalApiClient.GetFamilyAsync();
                return ret?.Data == null ? Response<Family>.Error(Result.Failed) : _mapper.Map<Family>(ret.Data);
            });

            // Null when the family could not be loaded; callers treat that as no family.
            return response.Value!;
        }

        public async Task<FamilyResult> GetFamilyResultAsync()
        {
            var response = await CallAsync<FamilyResult>(async () =>
            {
                BradadexResult_family? ret = await PortalApiClient.GetFamilyAsync();
                return ret == null ? new FamilyResult { Status = FamilyResultStatus.NoResponse } : _mapper.Map<FamilyResult>(ret);
            });

            // A failed call still answers a result, its status telling why.
            return response.Value ?? new FamilyResult
            {
                Status = response.ApiException?.StatusCode switch
                {
                    403 => FamilyResultStatus.Forbidden,
                    404 => FamilyResultStatus.NotFound,
                    _ => FamilyResultStatus.Failed,
                }
            };
        }

        public Task<IEnumerable<MediaContainer>> GetIdCardsAsync(IEnumerable<string> requestedCardTypes)
            => GetIdCardsAsync(requestedCardTypes, CancellationToken.None);

        public async Task<IEnumerable<MediaContainer>> GetIdCardsAsync(IEnumerable<string> requestedCardTypes, CancellationToken cancellationToken)
        {
            var response = await CallAsync<IEnumerable<MediaContainer>>(async () =>
            {
                // The portal takes the plan types ("M", "D"...) as one comma list.
                MemberIdCardsResponse? ret = await PortalApiClient.MedicalIdCardsV3Async(string.Join(",", requestedCardTypes ?? []), cancellationToken);
                return ret == null ? Response<IEnumerable<MediaContainer>>.Error(Result.Failed) : _mapper.Map<List<MediaContainer>>(ret);
            });

            return response.Value ?? [];
        }

        public bool CanMemberAccessDrugCostPharmacySearch(Family family)
            => family?.CanSeePharmacyFeatures == true && family.IsActiveOrFutureEffective;

        public bool CanMemberAccessWellBeingReimbursements(Family family, WellBeingLimitsResultData wellBeingLimitsResultData)
            => family?.IsActiveOrFutureEffective == true
               && wellBeingLimitsResultData?.WellBeingLimits?.Any(limit => limit.IsCurrentReimbursement == true && limit.ReimbursementAmount > 0) == true;

        public async Task<List<PlanInfoMinified>> GetPlanInfoMinified(bool filterByClaimTypes)
        {
            var response = await CallAsync<List<PlanInfoMinified>>(async () =>
            {
                ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PlanInfoMinified>? ret = await PortalApiClient.GetPlanInfoAsync();
                if (ret == null)
                    return Response<List<PlanInfoMinified>>.Error(Result.Failed);
                var plans = _mapper.Map<List<MemberPlanInfo>>(ret);
                return plans
                    .Where(plan => !filterByClaimTypes || ClaimPlanCategories.Contains(plan.ProductCatDesc, StringComparer.OrdinalIgnoreCase))
                    .ToList<PlanInfoMinified>();
            });

            return response.Value ?? [];
        }

        public async Task<PlanBenefits> GetPlanBenefitsAsync(bool forceUpdate = false)
        {
            var response = await CallAsync<PlanBenefits>(async () =>
            {
                ForceRefresh(forceUpdate, MemberPortalRoutes.GetPlanBenefits);
                BradadexResult_planBenefitsResult? ret = await PortalApiClient.GetPlanBenefitsAsync();
                return ret?.Data == null ? Response<PlanBenefits>.Error(Result.Failed) : _mapper.Map<PlanBenefits>(ret.Data);
            });

            return response.Value!;
        }

        /// <summary>
        /// The member handbook (PDF) of the family's medical plan; null when there is none.
        /// </summary>
        public async Task<byte[]> GetMemberMedicalGuideAsync(Family family)
        {
            var response = await CallAsync<byte[]>(async () =>
            {
                var productId = family?.Plans?.FirstOrDefault(plan => plan.ProductCatDesc == PlanTypeConstants.Medical)?.ProductId;
                if (string.IsNullOrEmpty(productId))
                    return Response<byte[]>.Error(Result.Failed);

                using FileResponse file = await PortalApiClient.GetMemberMedicalGuideAsync(productId);
                using var content = new MemoryStream();
                await file.Stream.CopyToAsync(content);
                return content.ToArray();
            });

            return response.Value!;
        }

        public bool ShouldMemberSeePcpCard(Family family)
            => family?.IsPcpRequired == true && family.IsActiveOrFutureEffective;

        /// <summary>
        /// Marks the next request to the route with X-Force-Refresh, so the cache is skipped.
        /// </summary>
        private void ForceRefresh(bool forceUpdate, string route)
        {
            if (!forceUpdate || PortalApiClient is not MemberPortalClient client)
                return;
            Route = route;
            client.ConfigRequest += ConfigRequest;
        }
    }
}
