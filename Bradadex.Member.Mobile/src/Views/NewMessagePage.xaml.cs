/*
 * Shows the new-message screen with its view model bound, and, while the page is visible, reacts
 * to messenger broadcasts by scrolling to the bottom, focusing or unfocusing the editor, or
 * running the send overlay's loader animation. Handlers are registered in OnAppearing and removed
 * in OnDisappearing, so broadcasts sent while the page is hidden are ignored.
 */
using System;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Mobile.Data;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Xaml;

namespace Bradadex.Member.Mobile.Views {
  [XamlFilePath("Views\\SecureMessage\\NewMessagePage.xaml")]
public partial class NewMessagePage :  FadePage
{
    readonly IMessengerWrapper _messenger;

    public NewMessagePage(NewMessageViewModel vm, IMessengerWrapper messenger)
    {
        InitializeComponent();
        base.BindingContext = vm;
        _messenger = messenger;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        _messenger.Register<ScrollTo>(this, (_, _) => ScrollToBottom());
        _messenger.Register<SecureMessagingEntryFocusEvent>(this, (_, message) =>
        {
            var shouldFocus = message.Value;
            FocusEditor(shouldFocus);
        });
        _messenger.Register<AnimateLoader>(this, (_, _) =>  AnimateLoader());
    }

    private void FocusEditor(bool isFocused)
    {
        if (isFocused)
        {
            EditorBox.FocusInputField();
        }
        else
        {
            EditorBox.UnFocusInputField();
        }

        // Runs whether the editor gained or lost focus.
        ScrollToBottom();
    }


    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _messenger.Unregister<ScrollTo>(this);
		_messenger.Unregister<SecureMessagingEntryFocusEvent>(this);
        _messenger.Unregister<AnimateLoader>(this);
    }

    private void AnimateLoader()
    {
        // Does nothing unless the current popup is a SendOverlay with an action set.
        if (baseView.PopupView is SendOverlay overlay)
            overlay.AnimateLoaderAction?.Invoke();
    }

    private async void ScrollToBottom()
    {
        // Bottom edge of the attachment stack, e.g. Y 400 plus Height 120 gives 520.
        var bottom = attachmentStack.Y + attachmentStack.Height;
        await scrollView.ScrollToAsync(0, bottom, false);
    }
}
}
