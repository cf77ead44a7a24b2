using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.IdCards;
using MemberPlan = Bradadex.Member.Mobile.Models.MemberPlan;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// Family and plan benefits of the member portal, as FamilyService hands them to the app.
/// </summary>
public class FamilyProfile : Profile
{
    public FamilyProfile()
    {
        CreateMap<BradadexResult_family, FamilyResult>();
        // The two read-only lists are computed from FamilyMembers and Plans.
        CreateMap<FamilyDto, Family>()
            .ForMember(x => x.FilteredFamilyMembers, opt => opt.Ignore())
            .ForMember(x => x.PlanTypes, opt => opt.Ignore());
        CreateMap<FamilyMemberDto, Models.Member>();
        CreateMap<ContactInformationFull, ContactInformation>();
        CreateMap<Cob, CoordinationOfBenefits>();
        // The portal sends no Medicare, ASO, Nations or vision-management flags with a plan: a
        // Medicare plan is told by its benefit category (M and a digit, e.g. M001), a manageable
        // vision plan by being active in its current product year (as the portal's EyeMed
        // product-year field), a commercial dental plan by its dental category (D and a digit, e.g.
        // D200); the other flags stay false.
        CreateMap<Abstractions.MemberPortalModels.MemberPlan, MemberPlan>()
            .ForMember(x => x.IsMedicarePlan, opt => opt.MapFrom(p => IsCategory(p.Bcat, 'M')))
            .ForMember(x => x.IsMedicalMedicarePlan, opt => opt.Ignore())
            .ForMember(x => x.IsASOMedicalPlan, opt => opt.Ignore())
            .ForMember(x => x.IsNationsDental, opt => opt.Ignore())
            .ForMember(x => x.IsCommercialDental, opt => opt.MapFrom(p => p.ProductCatDesc == "Dental" && IsCategory(p.Bcat, 'D')))
            .ForMember(x => x.CanVisionPlanBeManaged, opt => opt.MapFrom(p => p.ProductCatDesc == "Vision" && p.EligibilityStatus == "Active" && (p.PlanEndDate == null || p.PlanEndDate >= DateTimeOffset.Now.Date)));
        CreateMap<PlanBenefitsResult, PlanBenefits>();
        CreateMap<Abstractions.MemberPortalModels.PlanInfoMinified, MemberPlanInfo>();
        // The ID cards answer is a wrapper around the list of cards.
        CreateMap<MemberIdCardsResponse, List<MediaContainer>>()
            .ConvertUsing((src, _, context) => context.Mapper.Map<List<MediaContainer>>(src.IdCards ?? []));
        CreateMap<IdCardDto, MediaContainer>();
        CreateMap<IdCardDocumentDto, MediaItem>();
    }

    /// <summary>
    /// A benefit category of the given kind: its letter and a digit (e.g. M001, D200).
    /// </summary>
    private static bool IsCategory(string bcat, char kind) => bcat != null && bcat.Length > 1 && bcat[0] == kind && char.IsDigit(bcat[1]);
}
