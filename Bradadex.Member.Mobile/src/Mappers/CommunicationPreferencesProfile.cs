using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// Communication preferences of the portal to the app's models, and the app's update bodies back
/// to the portal (CommPrefsService). Address, phone and SMS consent reading maps are in
/// ProfileAndSettingsProfile.
/// </summary>
public class CommunicationPreferencesProfile : Profile
{
    public CommunicationPreferencesProfile()
    {
        CreateMap<CommunicationPreferencesResponse, CommunicationPreferences>();
        CreateMap<Abstractions.MemberPortalModels.UpdateAccountStatus, Models.UpdateAccountStatus>();
        CreateMap<Abstractions.MemberPortalModels.PaperlessOptions, Models.PaperlessOptions>();
        CreateMap<Abstractions.MemberPortalModels.PaperlessPreference, Models.PaperlessPreference>();
        CreateMap<Abstractions.MemberPortalModels.PlanInformation, Models.PlanInformation>();
        CreateMap<Abstractions.MemberPortalModels.PortalContactInformation, Models.PortalContactInformation>();
        CreateMap<Abstractions.MemberPortalModels.AddressState, Models.AddressState>();
        CreateMap<Abstractions.MemberPortalModels.PortalNavigationResult, Models.PortalNavigationResult>();

        // Selections are read from the portal and sent back to it when the member changes them.
        CreateMap<Abstractions.MemberPortalModels.TransactionalMemberPreferenceSelection, Models.TransactionalMemberPreferenceSelection>().ReverseMap();
        CreateMap<Abstractions.MemberPortalModels.MethodsOfCommunication, Models.MethodsOfCommunication>().ReverseMap();
        CreateMap<Abstractions.MemberPortalModels.CommercialMemberPreferenceSelection, Models.CommercialMemberPreferenceSelection>().ReverseMap();
        CreateMap<Abstractions.MemberPortalModels.CommercialOption, Models.CommercialOption>().ReverseMap();

        // Outgoing update bodies.
        CreateMap<Models.EmailModel, Abstractions.MemberPortalModels.EmailModel>();
        CreateMap<Models.UpdateAddressDetails, Abstractions.MemberPortalModels.UpdateAddressDetails>();
        CreateMap<Models.Address, Abstractions.MemberPortalModels.Address>();
    }
}
