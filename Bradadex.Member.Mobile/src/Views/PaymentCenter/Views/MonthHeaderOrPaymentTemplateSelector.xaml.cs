using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.PaymentCenter.Views
{
    /// <summary>
    /// Picks one template per list entry: only a PaymentMonth whose MonthName is exactly "Item"
    /// gets ItemTemplate; everything else, including null or other types, gets the month heading.
    /// </summary>
    public class MonthHeaderOrPaymentTemplateSelector : DataTemplateSelector
    {
        public DataTemplate GroupHeaderTemplate { get; set; }
        public DataTemplate ItemTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Both templates must be assigned before any row renders, otherwise selection throws.
            if (GroupHeaderTemplate == null || ItemTemplate == null)
            {
                throw new InvalidOperationException("GroupHeaderTemplate and ItemTemplate must be set.");
            }

            // Use pattern matching to check if the item is a PaymentMonth marked as an item
            if (item is PaymentMonth paymentGroup && paymentGroup.MonthName == "Item")
            {
                return ItemTemplate;
            }

            // Return GroupHeaderTemplate for list headers
            return GroupHeaderTemplate;
        }
    }
}
