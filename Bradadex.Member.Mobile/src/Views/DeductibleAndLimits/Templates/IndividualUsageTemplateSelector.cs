/*
 * Picks a MAUI data template for each bound item: deductibles flagged as embedded get
 * EmbeddedTemplate, other deductibles get AggregateTemplate, and any other item raises an
 * exception.
 */
using Microsoft.Maui.Controls;
using Bradadex.Common.Abstractions.Exceptions;
using Bradadex.Common.Exceptions;
using Bradadex.Common;
using Bradadex.Member.Mobile.Models.MemberPortal;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates
{
    public class IndividualUsageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate AggregateTemplate { get; set; }
        public DataTemplate EmbeddedTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // A null item also fails this type pattern, so it throws instead of getting a
            // template.
            if (!(item is Deductible deductible))
            {
                throw new BradadexException("Unable to choose datatemplate for deductible", (IErrorCode)null);
            }

            if (deductible.IsEmbedded)
            {
                return EmbeddedTemplate;
            }

            return AggregateTemplate;
        }
    }
}
