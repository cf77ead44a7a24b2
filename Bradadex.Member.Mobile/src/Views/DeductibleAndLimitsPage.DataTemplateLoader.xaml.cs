/*
 * Gives the page a data template that displays deductibles and limits.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

namespace Bradadex.Member.Mobile.Views
{
	public partial class DeductibleAndLimitsPage : FadePage
	{
        private DataTemplate LoadDataTemplate()
		{
			// MAUI calls this factory each time the template creates content, so each item gets
			// its own new view.
			return new DataTemplate(() => new DeductiblesLimitsView());
        }
    }
}
