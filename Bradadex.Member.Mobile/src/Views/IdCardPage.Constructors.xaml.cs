/*
 * Builds the ID card page from its XAML and binds it to the supplied view model.
 */
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

[XamlFilePath("Views\\IdCard\\IdCardPage.xaml")]
public partial class IdCardPage : FadePage
{
	public IdCardPage(IdCardViewModel viewModel)
	{
		InitializeComponent();
		// XAML bindings on this page resolve against this view model.
		BindingContext = viewModel;
	}

	private sealed partial class CapturedState
	{
		public CapturedState()
		{
		}
	}
}
