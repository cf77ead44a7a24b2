/*
 * Reads and updates the member's profile and settings through the member portal client, mapping
 * between portal and app models with AutoMapper. Both calls run through the base class's CallAsync
 * and pass their method name to it. The client is held as a Lazy, so it is resolved on first use
 * rather than when the service is built.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services;

/// <inheritdoc cref="IProfileAndSettingsService" />
public class ProfileAndSettingsService : BaseService, IProfileAndSettingsService
{
    private readonly Lazy<IMemberPortalClient> _memberPortalClient;
    private readonly IMapper _mapper;

    public ProfileAndSettingsService(IAnalyticsService analyticsService, ILogger<ProfileAndSettingsService> logger, Lazy<IMemberPortalClient> memberPortalClient, IMapper mapper)
        : base(analyticsService, logger)
    {
        _memberPortalClient = memberPortalClient;
        _mapper = mapper;
    }

    /// <summary>
    /// This overload cannot be cancelled.
    /// </summary>
    public Task<Response<ProfileAndSettings>?> GetProfileAndSettingsAsync() => GetProfileAndSettingsAsync(CancellationToken.None);

    public async Task<Response<ProfileAndSettings>?> GetProfileAndSettingsAsync(CancellationToken cancellationToken)
    {
        return await CallAsync<ProfileAndSettings>(async () =>
        {
            // Only the portal request observes the token. The mapping that follows is not
            // cancelled.
            var response = await _memberPortalClient.Value.GetProfileAndSettingsAsync(cancellationToken);

            // Only a successful answer with data is mapped; anything else is a failed result.
            if (response?.Data == null || response.IsSuccessful != true)
                return Response<ProfileAndSettings>.Error(Result.Failed);

            return _mapper.Map<ProfileAndSettings>(response.Data);
        }, nameof(GetProfileAndSettingsAsync));
    }

    public async Task<bool> UpdateProfileAndSettingsAsync(UpdateProfileAndSettings body)
    {
        // The portal answers no content; the update counts as done when the call does not fail.
        var response = await CallAsync<bool>(async () =>
        {
            // The app model is converted to the portal's request type before it is sent.
            await _memberPortalClient.Value.UpdateProfileAndSettingsAsync(_mapper.Map<UpdateProfileAndSettingsRequest>(body));
            return true;
        }, nameof(UpdateProfileAndSettingsAsync));

        return response.Value;
    }
}
