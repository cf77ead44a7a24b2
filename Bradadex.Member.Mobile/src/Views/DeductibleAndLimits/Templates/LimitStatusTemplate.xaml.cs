/*
 * Reusable content view whose layout and bindings live entirely in its compiled XAML; the
 * code-behind only constructs it.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Models.MemberPortal;
using static CommunityToolkit.Maui.Converters.BoolToObjectConverter;
using Thickness = Microsoft.Maui.Thickness;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LimitStatusTemplate : ContentView
{
    public LimitStatusTemplate()
    {
        // Builds the XAML-defined child controls; without this call the view renders empty.
        InitializeComponent();
    }
}
