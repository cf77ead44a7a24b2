/*
 * Chooses the shimmer placeholder template for a payments empty view: the PaymentCost value gets
 * the row template, and any other enum value gets the header template.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Bradadex.Member.Mobile.Controls;

public class PaymentsEmptyViewShimmerSelector : DataTemplateSelector
{
	public DataTemplate RowShimmerTemplate { get; set; }
	public DataTemplate HeaderShimmerTemplate { get; set; }

	protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
	{
		if (item is PaymentsEmptyViewShimmerType paymentDetailsShimmerType)
		{
			if (paymentDetailsShimmerType == PaymentsEmptyViewShimmerType.PaymentCost)
			{
				return RowShimmerTemplate;
			}
			else
			{
				return HeaderShimmerTemplate;
			}
		}
		// Items that are not the enum type, including null, also get the header template.
		return HeaderShimmerTemplate;
	}
}
