/*
 * Defines AutoMapper maps for profile and settings data in two directions. App-side update and
 * contact models go out to portal request types, and the portal's profile result and its section
 * types come back into app models.
 */
using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using PortalContactInformation = Bradadex.Member.Mobile.Models.PortalContactInformation;

namespace Bradadex.Member.Mobile.Mappers;

public class ProfileAndSettingsProfile : Profile
{
    public ProfileAndSettingsProfile()
    {
        // PlanInfoAndDocs and SmsConsentStatus are mapped explicitly from their same-named source
        // members, and the remaining members follow AutoMapper's name matching.
        CreateMap<UpdateProfileAndSettings,
                UpdateProfileAndSettingsRequest>()
            .ForMember(dest => dest.PlanInfoAndDocs,
                opt => opt.MapFrom(src => src.PlanInfoAndDocs))
            .ForMember(dest => dest.SmsConsentStatus,
                opt => opt.MapFrom(src => src.SmsConsentStatus));

        // Because of the alias above, the unqualified PortalContactInformation is the app model,
        // so this map runs from the app model to the portal type of the same name.
        CreateMap<PortalContactInformation, Abstractions.MemberPortalModels.PortalContactInformation>()
            .ForMember(dest => dest.PrimaryPhoneType,
                opt => opt.MapFrom(src => src.PrimaryPhoneType))
            .ForMember(dest => dest.AlternatePhoneType,
                opt => opt.MapFrom(src => src.AlternatePhoneType));
        
        CreateMap<GetProfileAndSettingsResult, ProfileAndSettings>();
        // These maps turn each portal section and value type into its app counterpart. AutoMapper
        // uses them wherever such a type appears as a member of another mapped object, and a
        // nested type with no map here would fail at mapping time.
        CreateMap<Abstractions.MemberPortalModels.ContactInformationSection, Models.ContactInformationSection>();
        CreateMap<Abstractions.MemberPortalModels.CommunicationPreferencesSection, Models.CommunicationPreferencesSection>();
        CreateMap<Abstractions.MemberPortalModels.SignInAndSecuritySection, Models.SignInAndSecuritySection>();
        CreateMap<Abstractions.MemberPortalModels.LanguageSection, Models.LanguageSection>();
        CreateMap<Abstractions.MemberPortalModels.Address, Models.Address>();
        CreateMap<Abstractions.MemberPortalModels.Phone, Models.Phone>();
        CreateMap<Abstractions.MemberPortalModels.SmsConsent, Models.SmsConsent>();
        CreateMap<Abstractions.MemberPortalModels.UpdatesAndInsights, Models.UpdatesAndInsights>();
    }
}
