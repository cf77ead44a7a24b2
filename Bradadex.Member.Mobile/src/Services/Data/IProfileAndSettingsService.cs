/*
 * Reads profile and settings as a nullable Response, with or without cancellation. Updates send a
 * body and report their outcome as a boolean.
 */
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.Services.Data;

public interface IProfileAndSettingsService
{
    Task<Response<ProfileAndSettings>?> GetProfileAndSettingsAsync();
    Task<Response<ProfileAndSettings>?> GetProfileAndSettingsAsync(CancellationToken cancellationToken);
    Task<bool> UpdateProfileAndSettingsAsync(UpdateProfileAndSettings body);
}
