/*
 * Wraps the member portal client's communication-preference, language, email, address and
 * state-list calls for the mobile app. Each public method runs its client call inside the
 * inherited CallAsync wrapper and tags it with its own method name. Inside the wrapper, app models
 * are mapped to portal request models with AutoMapper before sending, and replies are mapped back.
 * The service holds no state between calls beyond the injected client and mapper, so the methods
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services
{
    public class CommPrefsService : BaseService, ICommPrefsService
    {
        private readonly IMapper _mapper;
        private readonly IMemberPortalClient _client;

        public CommPrefsService(IAnalyticsService analyticsService, ILogger<CommPrefsService> logger,
            IMemberPortalClient client, IMapper mapper)
            : base(analyticsService, logger)
        {
            // The null-forgiving operator only silences compiler warnings, so a null argument is
            // stored as it is and fails later at first use.
            _mapper = mapper!;
            _client = client!;
        }

        public async Task<Response<CommunicationPreferences>> GetMemberCommunicationPreferencesAsync()
        {
            // The lambda returns the mapped preferences directly, so the value is implicitly
            // converted into the Response that CallAsync expects; a null reply is turned into an
            // explicit failed response instead.
            return await CallAsync<CommunicationPreferences>(async () =>
            {
                var commPreferencesResponse = await _client.CommunicationPreferencesV2Async();

                if (commPreferencesResponse == null)
                    return Response<CommunicationPreferences>.Error(Result.Failed);

                return _mapper.Map<CommunicationPreferences>(commPreferencesResponse);
            }, nameof(GetMemberCommunicationPreferencesAsync));
        }
        public async Task<CultureInfo> GetMemberLanguageAsync()
        {
            // The null-conditional chain leaves language null if the wrapped response, its Value
            // or its Language is missing, and the method then returns null rather than a culture.
            var language = (await CallAsync<PortalNavigationResult>(async () =>
            {
                var response = await _client.PortalNavigationFunctionAsync();

                if (response == null)
                    return Response<PortalNavigationResult>.Error(Result.Failed);

                // Only the Data part of the navigation reply is mapped, and its Language field is
                // the sole value this method uses.
                return _mapper.Map<PortalNavigationResult>(response.Data);
            }, nameof(GetMemberLanguageAsync)))
                ?.Value?.Language;

            return language == null
                ? null
                : LocalizationManager.NormalizeTwoLetterISOLanguageName(language);
        }

        public async Task<bool> SetMemberLanguageAsync(CultureInfo language)
        {
            var response = await CallAsync<bool>(async () =>
            {
                // The portal takes the two-letter code in upper case, so a French culture is sent
                // as "FR"; a null language throws inside the wrapped call.
                return await _client.UpdateDisplayLanguagePreferenceAsync(language.TwoLetterISOLanguageName.ToUpperInvariant());
            }, nameof(SetMemberLanguageAsync));

            // The API exception is checked before the general one, and each case logs the same
            // message and reports false; only a response with neither exception passes its Value
            // through.
            if (response.ApiException != null)
            {
                Logger.LogError(
                    response.ApiException,
                    "Display language not updated");
                return false;
            }

            if (response.Exception != null)
            {
                Logger.LogError(response.Exception, "Display language not updated");
                return false;
            }

            return response.Value;
        }

        public async Task<bool> UpdateEmailAsync(EmailModel emailBody)
        {
            var response = await CallAsync<bool>(async () =>
            {
                var emailModel = _mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.EmailModel>(emailBody);
                return await _client.EmailUpdateAsync(emailModel);
            }, nameof(UpdateEmailAsync));

            // The Value is returned without checking the response's exception fields, unlike the
            // language setter.
            return response.Value;
        }

        public async Task<bool> UpdateAddressAsync(UpdateAddressDetails addressDetails)
        {
            var response = await CallAsync<bool>(async () =>
            {
                var updateAddressDetail = _mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateAddressDetails>(addressDetails);
                return await _client.AddressUpdateAsync(updateAddressDetail);
            }, nameof(UpdateAddressAsync));

            return response.Value;
        }

        /// <summary>
        /// Uses the same mapping as UpdateAddressAsync and differs only in calling the portal's V2
        /// address endpoint.
        /// </summary>
        public async Task<bool> UpdateAddressV2Async(UpdateAddressDetails addressDetails)
        {
            var response = await CallAsync<bool>(async () =>
            {
                var updateAddressDetail = _mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateAddressDetails>(addressDetails);
                return await _client.AddressUpdateV2Async(updateAddressDetail);
            }, nameof(UpdateAddressV2Async));

            return response.Value;
        }
        public async Task<IList<AddressState>> GetAddressStatesAsync()
        {
            // The generic type of CallAsync is inferred from the Response objects the lambda
            // returns.
            var response = await CallAsync(async () =>
            {
                var result = await _client.GetAddressStatesAsync();
                // The comparison with true treats a null result, or an IsSuccessful that is false
                // or null, as failure before Data is read.
                if(result?.IsSuccessful != true)
                    return Response<IList<AddressState>>.Error(Result.Failed);

                var dataResponse = _mapper.Map<IList<AddressState>>(result.Data.AddressStates);
                // The mapped list is wrapped in an explicit success response, which the caller
                // then unwraps through Value.
                return new Response<IList<AddressState>>(dataResponse, Result.Success);
            }, nameof(GetAddressStatesAsync));


            return response.Value;
        }

        public async Task<bool> UpdateTransactionalPreferencesAsync(TransactionalMemberPreferenceSelection preferenceSelection)
        {
            var response = await CallAsync<bool>(async () =>
            {
                // The local variable shares the property's name, so the initializer below assigns
                // the mapped selection into the request body that the portal call needs.
                var TransactionalMemberPreferenceSelection = _mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.TransactionalMemberPreferenceSelection>(preferenceSelection);
                var transactionalMemberPreferenceSelectionBody = new Bradadex.Member.Mobile.Abstractions.MemberPortalModels.TransactionalMemberPreferenceSelectionBody
                {
                    TransactionalMemberPreferenceSelection = TransactionalMemberPreferenceSelection
                }; var result = await _client.UpdateTransactionalPreferencesAsync(transactionalMemberPreferenceSelectionBody);

                return result;
            }, nameof(UpdateTransactionalPreferencesAsync));

            return response.Value;
        }

        public async Task<bool> UpdateCommercialPreferencesAsync(CommercialMemberPreferenceSelection commercialMemberPreferenceSelection)
        {
            var response = await CallAsync<bool>(async () =>
            {
                // As with the transactional preferences, the mapped selection is placed inside a
                // body object before it is sent, and the client's boolean result is returned
                // through the response's Value.
                var CommercialMemberPreferenceSelection = _mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CommercialMemberPreferenceSelection>(commercialMemberPreferenceSelection);
                var commercialMemberPreferenceSelectionBody = new Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CommercialMemberPreferenceSelectionBody
                {
                    CommercialMemberPreferenceSelection = CommercialMemberPreferenceSelection
                }; var result = await _client.UpdateCommercialPreferencesAsync(commercialMemberPreferenceSelectionBody);

                return result;
            }, nameof(UpdateCommercialPreferencesAsync));

            return response.Value;
        }
    }
}
