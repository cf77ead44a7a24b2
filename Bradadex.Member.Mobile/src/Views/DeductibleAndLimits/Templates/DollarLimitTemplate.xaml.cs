/*
 * A MAUI content view whose constructor only builds its XAML-declared layout.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

public partial class DollarLimitTemplate : ContentView
{
    public DollarLimitTemplate()
    {
        InitializeComponent();
    }
}
