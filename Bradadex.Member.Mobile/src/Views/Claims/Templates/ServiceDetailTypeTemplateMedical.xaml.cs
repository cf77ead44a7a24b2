/*
 * Code-behind for a XAML content view built from its markup.
 */
namespace Bradadex.Member.Mobile.Views.Claims.Templates;

public partial class ServiceDetailTypeTemplateMedical : ContentView
{
    public ServiceDetailTypeTemplateMedical()
    {
        // Loads the paired XAML; named controls stay unset before this call.
        InitializeComponent();
    }
}
