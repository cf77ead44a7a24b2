using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class PreventiveCareRemindersDetailsPage : FadePage, IRecipient<ScrollTo>
{
	public PreventiveCareRemindersDetailsPage(PreventiveCareRemindersDetailsViewModel viewModel, IMessengerWrapper messengerWrapper)
	{
		InitializeComponent();
		BindingContext = viewModel;

		// The view model asks for a scroll back to the start when another reminder is shown.
		messengerWrapper.Register<ScrollTo, PreventiveCareRemindersDetailsMessageToken>(this, PreventiveCareRemindersDetailsViewModel.ScrollToMessageToken);
	}

	public void Receive(ScrollTo message)
	{
		if (message.ScrollView == ScrollTo.ScrollPosition.Start)
			DetailsScrollView.ScrollToAsync(0, 0, false);
	}
}
