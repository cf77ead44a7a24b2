/*
 * Asks the platform store for its review prompt through the injected IStoreReview and reduces the
 * plugin's outcome to the app's own two-state review status.
 */
using Plugin.StoreReview.Abstractions;
using Bradadex.Member.Mobile.Enums;

namespace Bradadex.Member.Mobile.Services.AppStore;

/// <summary>
/// Asks the store for its review prompt through Plugin.StoreReview.
/// </summary>
public class AppReviewService : IAppReviewService
{
    private readonly IStoreReview _storeReview;

    public AppReviewService(IStoreReview storeReview)
    {
        _storeReview = storeReview;
    }

    public async Task<BradenoReviewStatus> RequestReview(bool isTest = false)
    {
        var status = await _storeReview.RequestReview(isTest);
        // Any plugin status other than Succeeded is reported as Error.
        return status == ReviewStatus.Succeeded ? BradenoReviewStatus.Succeeded : BradenoReviewStatus.Error;
    }
}
