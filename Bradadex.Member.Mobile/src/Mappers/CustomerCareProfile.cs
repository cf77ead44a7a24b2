using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// The customer care phone number of the member portal, as CustomerCareService hands it to the app.
/// </summary>
public class CustomerCareProfile : Profile
{
    public CustomerCareProfile()
    {
        CreateMap<CustomerCarePhoneNumber, string>().ConvertUsing(src => src.PhoneNumber);
    }
}
