// Stands in for Plugin.StoreReview's CrossStoreReview and its store implementation: there is no app store
// here, so no store is opened; each request is written to the trace log under the "StoreReview" category.
using System.Diagnostics;
using Plugin.StoreReview.Abstractions;

namespace Plugin.StoreReview;

/// <summary>Gives the store review service.</summary>
public static class CrossStoreReview
{
	static readonly Lazy<IStoreReview> _current = new(() => new StoreReviewImplementation());

	public static IStoreReview Current => _current.Value;
}

/// <summary>Reports each review request to the log; the request counts as handed on.</summary>
public class StoreReviewImplementation : IStoreReview
{
	public Task<ReviewStatus> RequestReview(bool testMode)
	{
		Trace.WriteLine($"RequestReview testMode={testMode}", "StoreReview");
		return Task.FromResult(ReviewStatus.Succeeded);
	}
}
