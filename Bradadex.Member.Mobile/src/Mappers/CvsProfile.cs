/*
 * An AutoMapper profile registering one-to-one maps from portal DTOs to app models for member
 * info, drug search, drug pricing and pharmacy results. Every map relies on AutoMapper's name
 * matching, so a property is filled only when its name matches on both sides.
 */
using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// CVS Caremark answers (drug search, pricing, pharmacies, member token) of the portal to the
/// app's models (CvsService).
/// </summary>
public class CvsProfile : Profile
{
    public CvsProfile()
    {
        CreateMap<CvsMemberInfoResultDto, CvsMemberInfoResultData>();

        CreateMap<CvsFindADrugResultDto, CvsFindADrugResultData>();
        CreateMap<FindADrugDto, FindADrug>();
        CreateMap<FindADrugInfoDto, FindADrugInfo>();
        CreateMap<SubDrugInfoDto, SubDrugInfo>();

        CreateMap<CvsPriceADrugResultDto, CvsPriceADrugResult>();
        CreateMap<CvsPriceADrugPlanDto, CvsPriceADrugPlan>();
        CreateMap<PriceADrugDto, PriceADrug>();
        CreateMap<DrugPriceDto, DrugPrice>();
        CreateMap<CvsDrugRejectMessageDto, CvsDrugRejectMessage>();

        CreateMap<CvsPrimaryPharmacyDto, CvsPrimaryPharmacyResult>();
        CreateMap<CvsPharmacyDto, CvsPharmacy>();
        CreateMap<CvsPharmacyWorkingHoursDto, CvsPharmacyWorkingHours>();
        CreateMap<CvsAdditionalDetailsDto, CvsAdditionalDetails>();
    }
}
