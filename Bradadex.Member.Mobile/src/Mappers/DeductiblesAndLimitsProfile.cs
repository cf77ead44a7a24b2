/*
 * An AutoMapper profile mapping the dashboard result, the response and the accumulator and usage
 * types from the portal model namespace to the same-named app models.
 */
using AutoMapper;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// Deductibles and limits dashboard of the portal to the app's models (DeductiblesAndLimitsService).
/// </summary>
public class DeductiblesAndLimitsProfile : Profile
{
    public DeductiblesAndLimitsProfile()
    {
        // Full namespace prefixes are needed because both namespaces hold classes of the same
        // names, such as DeductiblesAndLimitsResponse.
        CreateMap<Abstractions.MemberPortalModels.DeductiblesLimitsDashboardResultDto, Models.DeductiblesLimitsDashboardResult>();
        CreateMap<Abstractions.MemberPortalModels.DeductiblesAndLimitsResponse, Models.DeductiblesAndLimitsResponse>();
        CreateMap<Abstractions.MemberPortalModels.Accumulator, Models.Accumulator>();
        CreateMap<Abstractions.MemberPortalModels.IndividualUsage, Models.IndividualUsage>();
        CreateMap<Abstractions.MemberPortalModels.OtherLimitAccumulator, Models.OtherLimitAccumulator>();
    }
}
