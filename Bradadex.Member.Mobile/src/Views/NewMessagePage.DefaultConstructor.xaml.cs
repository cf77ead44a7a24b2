using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NewMessagePage : FadePage
{
	/// <summary>
	/// Parameterless constructor so XAML Shell routing can create the page.
	/// </summary>
	public NewMessagePage()
	{
		InitializeComponent();
	}
}
