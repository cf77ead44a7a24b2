/*
 * Three shimmer placeholder variants; RowShimmer is 0 and so the default.
 */
namespace Bradadex.Member.Mobile.Controls;

public enum PaymentsEmptyViewShimmerType
{
    RowShimmer,
    HeaderShimmer,
    PaymentCost
}
