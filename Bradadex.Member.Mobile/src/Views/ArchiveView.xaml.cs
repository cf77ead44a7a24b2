/*
 * Code-behind for a MAUI content view whose layout is declared in XAML.
 */
namespace Bradadex.Member.Mobile.Views;

public partial class ArchiveView : global::Microsoft.Maui.Controls.ContentView
{
    public ArchiveView()
    {
        // Builds the XAML-declared controls; they don't exist until this call runs.
        InitializeComponent();
    }
}
