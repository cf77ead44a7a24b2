/*
 * Loads the member's customer care phone number from the member portal client. The call runs
 * through the base class's CallAsync, and the portal's response object is mapped to a plain string
 * with AutoMapper.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services.Data
{
    /// <summary>
    /// The member's customer care phone number from the member portal.
    /// </summary>
    public class CustomerCareService : BaseService, ICustomerCareService
    {
        private IMemberPortalClient PortalApiClient;
        private IMapper _mapper;

        public CustomerCareService(IAnalyticsService analyticsService, ILogger<CustomerCareService> logger, IMemberPortalClient client, IMapper mapper)
            : base(analyticsService, logger)
        {
            PortalApiClient = client;
            _mapper = mapper;
        }

        /// <summary>
        /// Empty when the number could not be loaded.
        /// </summary>
        public async Task<string> GetCustomerCarePhoneNumberAsync()
        {
            var response = await CallAsync<string>(async () =>
            {
                CustomerCarePhoneNumber? ret = await PortalApiClient.CustomerCarePhoneNumberAsync();
                // A null portal answer becomes a failed response instead of being mapped.
                return ret == null ? Response<string>.Error(Result.Failed) : _mapper.Map<string>(ret);
            });

            return response.Value ?? string.Empty;
        }
    }
}
