/*
 * Gives the prepaid expense card page a data template that builds a new NationTransactionCard view
 * for each transaction shown.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Views.BenefitsAndCoverage.Subviews;
using Microsoft.Maui.Graphics;
using Mvvm = CommunityToolkit.Mvvm;

namespace Bradadex.Member.Mobile.Views
{
    public partial class NationsPrepaidExpenseCardPage : FadePage
    {
        /// <summary>
        /// The factory lambda runs each time the template creates content, so every item gets its
        /// own card instance.
        /// </summary>
        private readonly DataTemplate transactionTemplate = new DataTemplate(() => new NationTransactionCard());
    }
}
