/*
 * Code-behind for a content view whose layout is built by InitializeComponent.
 */
namespace Bradadex.Member.Mobile.Views.Claims.Templates;

public partial class ServiceDetailTypeTemplateFacility : ContentView{
	public ServiceDetailTypeTemplateFacility(){
        InitializeComponent();
    }
}
