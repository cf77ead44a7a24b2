/*
 * Shows the receipt upload page bound to the view model it is given, and jumps to the bottom of
 * the attachment list each time a ScrollTo message arrives while the page is on screen.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.WellBeing;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class UploadReceiptPage : FadePage
{
	private readonly IMessengerWrapper _messenger;

	public UploadReceiptPage(UploadReceiptViewModel viewModel, IMessengerWrapper messenger)
	{
		InitializeComponent();
		BindingContext = viewModel;
		_messenger = messenger;
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();
		_messenger.Register<ScrollTo>(this, (_, _) =>
		{
			ScrollToBottom();
		});
	}
	
	protected override void OnDisappearing()
	{
		base.OnDisappearing();
		// Pairs with the registration in OnAppearing, so a page that is off screen no longer
		// scrolls.
		_messenger.Unregister<ScrollTo>(this);
	}

	private async void ScrollToBottom()
	{
		// Bottom edge of attachmentStack: with Y 300 and Height 120, the view scrolls to 420
		// without animation.
		double y = attachmentStack.Y + attachmentStack.Height;
		await scrollView.ScrollToAsync(0, y, false);
	} 
}
