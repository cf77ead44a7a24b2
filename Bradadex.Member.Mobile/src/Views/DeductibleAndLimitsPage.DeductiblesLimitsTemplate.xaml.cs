using Microsoft.Maui.Controls;
using Bradadex.Common;
using Bradadex.Member.Mobile.ViewModels.DeductibleAndLimits;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

namespace Bradadex.Member.Mobile.Views
{
    /// <summary>
    /// Represents the page containing the deductibles and limits.
    /// </summary>
    public partial class DeductibleAndLimitsPage : FadePage
    {
        /// <summary>
        /// Creates the template that shows the deductibles and limits.
        /// </summary>
        private static DataTemplate CreateDeductiblesLimitsTemplate()
        {
            // Each time the template is used, the factory runs again, so every use gets its own
            // DeductiblesLimitsView instead of a shared one.
            return new DataTemplate(() => new DeductiblesLimitsView());
        }
    }
}
