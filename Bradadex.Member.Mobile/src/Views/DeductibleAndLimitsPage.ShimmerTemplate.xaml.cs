/*
 * One static template serves all page instances and creates a fresh shimmer view each time it is
 * applied.
 */
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

namespace Bradadex.Member.Mobile.Views;

public partial class DeductibleAndLimitsPage : FadePage
{
	private static readonly DataTemplate ShimmerTemplate = new DataTemplate(() => new DeductiblesLimitsShimmerView());

}
