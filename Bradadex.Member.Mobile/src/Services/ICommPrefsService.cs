/*
 * Declares the member preference operations: reading communication preferences; updating email,
 * address and preference selections; listing address states; and reading or setting the member's
 * language. Each update method reports its outcome as a Task<bool>, while the preferences read is
 * wrapped in a Response.
 */
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;


public interface ICommPrefsService
{
    /// <summary>
    /// Get Member CommunicationPreferences for the current user.
    /// </summary>
    /// <returns>A Response containing an instance of CommunicationPreferences</returns>
    Task<Response<CommunicationPreferences>> GetMemberCommunicationPreferencesAsync();
    Task<bool> UpdateEmailAsync(EmailModel emailBody);
    /// <summary>
    /// Both address update methods take the same UpdateAddressDetails argument. Nothing in this
    /// interface says which one a caller should use.
    /// </summary>
    Task<bool> UpdateAddressAsync(UpdateAddressDetails addressDetails);
    Task<bool> UpdateAddressV2Async(UpdateAddressDetails addressDetails);
    Task<IList<AddressState>> GetAddressStatesAsync();
    Task<bool> UpdateTransactionalPreferencesAsync(TransactionalMemberPreferenceSelection body);
    Task<bool> UpdateCommercialPreferencesAsync(CommercialMemberPreferenceSelection body);
    Task<CultureInfo> GetMemberLanguageAsync();
    Task<bool> SetMemberLanguageAsync(CultureInfo language);
}
