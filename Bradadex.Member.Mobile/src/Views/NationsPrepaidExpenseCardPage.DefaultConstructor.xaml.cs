/*
 * Gives the page a parameterless constructor that builds its XAML-declared layout.
 */
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NationsPrepaidExpenseCardPage
{
    public NationsPrepaidExpenseCardPage()
    {
        // Named XAML elements stay null until this call assigns them.
        InitializeComponent();
    }
}
