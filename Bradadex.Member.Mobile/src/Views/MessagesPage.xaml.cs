/*
 * Binds the messages view model and, only while the page is visible, forwards each AnimateLoader
 * message to the loader animation of the send overlay in the popup.
 */
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class MessagesPage : FadePage
{
    private readonly IMessengerWrapper _messenger;

    public MessagesPage(MessagesViewModel viewModel, IMessengerWrapper messenger)
    {
        InitializeComponent();
        BindingContext = viewModel;

        _messenger = messenger;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Paired with the unregister in OnDisappearing, so a hidden page ignores these messages.
        _messenger.Register<AnimateLoader>(this, (_, _) => AnimateLoader());
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _messenger.Unregister<AnimateLoader>(this);
    }

    private void AnimateLoader()
    {
        // Nothing runs when the popup is not a SendOverlay or it has no animation action set.
        if (baseView.PopupView is SendOverlay overlay)
        {
            overlay.AnimateLoaderAction?.Invoke();
        }
    }
}
