using System.Globalization;
using AutoMapper;
using Newtonsoft.Json.Linq;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// Well-being limits, reimbursements and reimbursement claims of the member portal, as WellBeingService
/// hands them to the app, and the claim request the member signs, as the portal takes it.
/// </summary>
public class WellBeingProfile : Profile
{
    public WellBeingProfile()
    {
        CreateMap<GetWellbeingLimitsResult, WellBeingLimitsResultData>();
        CreateMap<WellbeingLimitDto, WellBeingLimit>();
        CreateMap<GetWellbeingReimbursementResult, WellbeingReimbursementResultData>();
        CreateMap<ReimbursementInfoDto, ReimbursementInfo>();
        // The purchase date is entered as text in the member's culture.
        CreateMap<CreateWellbeingClaimRequestModel, CreateWellbeingClaimRequestDto>()
            .ForMember(d => d.Date, o => o.MapFrom(s => DateTimeOffset.Parse(s.Date, CultureInfo.CurrentCulture)));
        CreateMap<CreateWellbeingClaimInitialResult, CreateWellbeingClaimRequestResultData>();
        CreateMap<GetClaimIDResult, ClaimStatusIdResult>();
        CreateMap<GetClaimIDResultOutput, ClaimStatusIdResultOutput>();
        CreateMap<GetClaimIDResultData, ClaimStatusIdResultData>();
        // The well-being answer's data is untyped in the portal models: it arrives as a JSON object.
        CreateMap<JObject, WellBeingInfoResultData>().ConvertUsing(json => json.ToObject<WellBeingInfoResultData>());
    }
}
