using CommunityToolkit.Mvvm.Messaging;
using IdCardView;
using ScreenBrightnessControl.Shared;

namespace Bradadex.Member.Mobile.Views;

[XamlFilePath("Views\\IdCard\\IdCardPage.xaml")]
public partial class IdCardPage : FadePage
{
	public IdCardPage()
	{
		// InitializeComponent must run before BindingContext is set so the XAML bindings exist to
		// receive it.
		InitializeComponent();
		// The view model comes from the service container rather than being created by the page.
		BindingContext = Ioc.Resolve<IIdCardViewModel>();
	}

	private sealed partial class CapturedState
	{
		public CapturedState()
		{
		}
	}
}
