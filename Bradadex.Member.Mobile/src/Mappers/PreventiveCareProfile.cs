using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// Preventive care answers of the portal to the app's models (PreventiveCareService). The
/// reminder's display fields are set by the view models, not mapped.
/// </summary>
public class PreventiveCareProfile : Profile
{
    public PreventiveCareProfile()
    {
        CreateMap<Abstractions.MemberPortalModels.PreventiveCareMember, Models.PreventiveCareMember>();
        CreateMap<PreventiveCareReminderDto, PreventiveCareReminder>()
            .ForMember(x => x.IsDependentNamePillVisible, opt => opt.Ignore())
            .ForMember(x => x.DependentName, opt => opt.Ignore())
            .ForMember(x => x.DetailAutomationId, opt => opt.Ignore())
            .ForMember(x => x.TooltipAutomationId, opt => opt.Ignore());
        CreateMap<PreventiveCareProviderDto, PreventiveCareProvider>()
            .ForMember(x => x.FullName, opt => opt.MapFrom(src => src.ProviderName));
        CreateMap<Abstractions.MemberPortalModels.WellnessAlertThruDate, Models.WellnessAlertThruDate>();
    }
}
