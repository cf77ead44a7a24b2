using Microsoft.Maui.Controls.Xaml;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

/// <summary>
/// DeductiblesLimitsView: A MAUI ContentView that lists deductibles and limits.
/// </summary>
public partial class DeductiblesLimitsView : ContentView
{
    /// <summary>
    /// LoadDataTemplate returns a new EmbeddedDeductibleTemplate as the root of the item template.
    /// </summary>
    private static Views.DeductibleAndLimits.Templates.EmbeddedDeductibleTemplate LoadDataTemplate()
    {
        // Creates a fresh instance on every call, because each entry needs its own view and a MAUI
        // element has only one parent.
        return new ();
    }
}
