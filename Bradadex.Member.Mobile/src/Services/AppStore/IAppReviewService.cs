/*
 * Declares one call that asks for an app review and returns the resulting status.
 */
namespace Bradadex.Member.Mobile.Services.AppStore;

public interface IAppReviewService
{
    Task<Enums.BradenoReviewStatus> RequestReview(bool isTest = false);
}
