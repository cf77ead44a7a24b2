/*
 * Decides from a Family whether onboarding is shown and loads its data. Profile, well-being
 * limits, ID cards, loading state and suppression flags are then exposed as read-only properties.
 * Callers can also reset the data and cancel pending API calls.
 */
using Bradadex.Member.Mobile.Models.IdCards;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Services.Onboarding;

public interface IOnboardingService
{
    Task<bool> ShouldViewOnboarding(Family family);
    Task<bool> CompleteOnboardingAsync();
    Task<bool> LoadOnboardingData(Family family);
    void ResetOnboardingData();
    void CancelApiCalls();
    ProfileAndSettings? ProfileSettings { get; }
    WellBeingLimitsResultData? WellBeingLimitsResultData { get; }
    IEnumerable<MediaContainer>? IdCardInformation { get; }
    bool IsIdCardLoading { get; }
    bool ShouldSuppressKeyBenefits { get; }
    bool ShouldSuppressIdCard { get; }
    bool ShouldSuppressSelectPCP { get; }
    Family? Family { get; }
}
