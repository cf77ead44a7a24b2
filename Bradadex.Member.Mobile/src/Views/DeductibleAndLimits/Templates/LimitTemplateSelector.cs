/*
 * Picks a display template for each limit item: anything that is not a LimitBase, null included,
 * throws a BradadexException; a NonDollarLimit gets NonDollarTemplate; every other LimitBase gets
 * DollarTemplate.
 */
using Bradadex.Member.Mobile.Models.MemberPortal;
using Bradadex.Member.Mobile.Resources.Strings;
using Bradadex.Common.Exceptions;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

public class LimitTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Neither template has a default, so if one is left unassigned, selection returns null for
    /// that kind of limit.
    /// </summary>
    public DataTemplate NonDollarTemplate { get; set; }
    public DataTemplate DollarTemplate { get; set; }
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        if (item is null || item is not LimitBase)
            throw new BradadexException("Unable to choose datatemplate for limit");

        // Limit is non-dollar limit
        if (item is NonDollarLimit)
        {
            return NonDollarTemplate;
        }
        // Limit is a dollar limit or unknown type
        else
        {
            return DollarTemplate;
        }
    }
}
