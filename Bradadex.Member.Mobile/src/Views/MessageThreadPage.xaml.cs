/*
 * Shows a message thread and reacts to messenger events only while visible, since handlers are
 * registered in OnAppearing and removed in OnDisappearing. Scroll requests and editor focus
 * changes both end in ScrollToBottom, which waits, restores full message opacity, scrolls to the
 * thread's last child and flags the view model. Loader requests reach the popup only when it is a
 * SendOverlay, and viewing attachments opens a sheet before running the view model command.
 */
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class MessageThreadPage : FadePage
{
    private readonly MessageThreadViewModel _viewModel;
    private readonly IMessengerWrapper _messenger;
    private readonly IMainThreadService _mainThreadService;

    public MessageThreadPage(MessageThreadViewModel viewModel, IMessengerWrapper messenger, IMainThreadService mainThreadService) 
    {
        InitializeComponent();
        LoadDataTemplate();
        // The view model is also kept in a field so that ScrollToBottom and the attachment handler
        // can set its properties directly.
        BindingContext = _viewModel = viewModel;
        _messenger = messenger;
        _mainThreadService = mainThreadService;
    }

    void FocusEditor(bool isFocused)
    {
        if (isFocused)
        {
            EditorBox.FocusInputField();
        }
        else
        {
            EditorBox.UnFocusInputField();
        }
        ScrollToBottom();
        
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Each registration is keyed to this page instance, which is what the matching Unregister
        // calls in OnDisappearing remove.
        _messenger.Register<ScrollTo>(this, (_,_) =>
        {
            ScrollToBottom();
        });
        _messenger.Register<SecureMessagingEntryFocusEvent>(this, (_,message) =>
        {
            var focused = message.Value;
            FocusEditor(focused);
        });
        _messenger.Register<AnimateLoader>(this, (_, _) =>
        {
            AnimateLoader();
        });
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _messenger.Unregister<ScrollTo>(this);
        _messenger.Unregister<SecureMessagingEntryFocusEvent>(this);
        _messenger.Unregister<AnimateLoader>(this);
    }

    void AnimateLoader()
    {
        if(baseView.PopupView is SendOverlay sendView)
        {
            sendView.AnimateLoaderAction?.Invoke();
        }
    }

    private async void ScrollToBottom()
    {
       // Need to wait for the scroll event on iOS.
        await Task.Delay(500);

        _viewModel.MessageOpacity = 1; // show full opacity

        var lastChild = threadStackLayout.Children.Last() as View;
        // The last child's start is aligned to the viewport without animation, and the view model
        // is flagged only after this await finishes.
        await messageScrollview.ScrollToAsync(lastChild, ScrollToPosition.Start, false);
        _viewModel.ViewScrolledToBottom = true;
    }

    private async void ViewAttachments_Clicked(object sender, EventArgs e)
    {
        // The sheet finishes opening before the command runs.
        await Sheet.OpenSheet();
        _viewModel.ViewAttachmentsCommand.Execute(null);
    }
    private async void CloseButton_Clicked(object sender, EventArgs e)
    {
        await Sheet.CloseSheet();
    }
}
