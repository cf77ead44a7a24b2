using Bradadex.Member.Mobile.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace Bradadex.Member.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NewMessagePage : FadePage
{
	/// <summary>
	/// Parameterless constructor so XAML Shell routing can create the page; the view model and the
	/// messenger come from the app's services.
	/// </summary>
	public NewMessagePage()
	{
		InitializeComponent();
		var services = IPlatformApplication.Current!.Services;
		BindingContext = services.GetRequiredService<NewMessageViewModel>();
		_messenger = services.GetRequiredService<Messages.IMessengerWrapper>();
	}
}
