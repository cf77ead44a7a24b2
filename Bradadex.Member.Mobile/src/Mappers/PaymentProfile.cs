/*
 * Registers AutoMapper maps from the member portal's statement and payment history DTOs to the
 * app's models, and the constructor builds every map when the profile is loaded.
 */
using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Mappers;

public class PaymentProfile : Profile
{
    public PaymentProfile ()
    {
        MapPaymentsModels();
    }

    private void MapPaymentsModels()
    {
        // Both statement DTO versions map to the same model in the same way. The two payment type
        // text members are left unset, and the eligibility status is converted through
        // ToEligibilityStatus rather than copied.
        CreateMap<StatementSummaryDto, StatementSummary>()
            .ForMember(x => x.PaymentTypeDescription, opt => opt.Ignore())
            .ForMember(x => x.PaymentTypeToolTip, opt => opt.Ignore())
            .ForMember(x => x.EligibilityStatus, opt => opt.MapFrom(src => src.EligibilityStatus.ToEligibilityStatus()));
        CreateMap<StatementSummaryDtoV3, StatementSummary>()
            .ForMember(x => x.PaymentTypeDescription, opt => opt.Ignore())
            .ForMember(x => x.PaymentTypeToolTip, opt => opt.Ignore())
            .ForMember(x => x.EligibilityStatus, opt => opt.MapFrom(src => src.EligibilityStatus.ToEligibilityStatus()));
        CreateMap<PaymentHistorySummaryDto, PaymentHistorySummary>();
    }
}
