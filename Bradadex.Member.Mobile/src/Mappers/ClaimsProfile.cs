using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// Claims of the member portal, as ClaimService hands them to the app. A claim's details are its
/// summary with the detail answer mapped over it.
/// </summary>
public class ClaimsProfile : Profile
{
    public ClaimsProfile()
    {
        // DisplayClaimType is computed from ClaimType by ClaimSummary itself.
        CreateMap<ClaimSummaryDto, ClaimSummary>()
            .ForMember(x => x.DisplayClaimType, opt => opt.Ignore());
        CreateMap<ClaimSummary, Claim>()
            .ForMember(x => x.DisplayClaimType, opt => opt.Ignore())
            .ForMember(x => x.ClaimLines, opt => opt.Ignore());
        CreateMap<ClaimDetailsResponse, Claim>(MemberList.Source);
        CreateMap<ClaimLineItemDto, ClaimLineItem>();
        CreateMap<PharmacyDetailsDto, PharmacyDetails>();
        CreateMap<DentalDetailsDto, DentalDetails>();
        CreateMap<ExplanationLineDto, ExplanationLine>();
        CreateMap<ClaimDocInfoResponse, ClaimDocInfo>();
        CreateMap<ClaimDocumentDto, ClaimDocument>();
    }
}
