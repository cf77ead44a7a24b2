/*
 * A MAUI content view whose constructor builds its layout from the paired XAML.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Views.Claims.Templates;

public partial class ServiceDetailTypeTemplatePharmacy : ContentView
{
    public ServiceDetailTypeTemplatePharmacy()
    {
        InitializeComponent();
    }
}
