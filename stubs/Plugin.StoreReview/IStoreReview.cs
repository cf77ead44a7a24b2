// Stands in for Plugin.StoreReview.Abstractions' IStoreReview and ReviewStatus (store review prompt).
namespace Plugin.StoreReview.Abstractions;

/// <summary>What came of a review request.</summary>
public enum ReviewStatus
{
	Succeeded,
	Error
}

/// <summary>Asks the app store to show its review prompt.</summary>
public interface IStoreReview
{
	/// <summary>Requests the review prompt; testMode runs it as the store's test prompt.</summary>
	Task<ReviewStatus> RequestReview(bool testMode);
}
