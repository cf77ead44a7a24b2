/*
 * Binds a view model to the page and, only while the page is visible, reacts to two messenger
 * messages: ScrollTo scrolls down to the bottom of TaxToolTip, and any string message makes
 * AttachmentStack remeasure.
 */
namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class ReviewRequestPage : FadePage
{
    private readonly Messages.IMessengerWrapper _messenger;

    public ReviewRequestPage(ViewModels.ReviewRequestViewModel viewModel, Messages.IMessengerWrapper messenger)
    {
        InitializeComponent();
        BindingContext = viewModel;
        _messenger = messenger;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        _messenger.Register<Messages.ScrollTo>(this, (_, _) => { ScrollToBottom(); });
        // Registered here and removed in OnDisappearing, so a hidden page receives neither
        // message.
        _messenger.Register<string>(this, DataLoaded);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _messenger.Unregister<Messages.ScrollTo>(this);
        _messenger.Unregister<string>(this);
    }

    private async void ScrollToBottom()
    {
        // The tooltip's bottom edge is its Y plus its height; for example, Y 400 and height 50
        // scroll to 450.
        double bottom = TaxToolTip.Y + TaxToolTip.Height;
        await scrollView.ScrollToAsync(0, bottom, true);
    }

    /// <summary>
    /// The message text is ignored; receiving it only forces the stack to recompute its size.
    /// </summary>
    private void DataLoaded(object recipient, string message)
    {
        ((Microsoft.Maui.IView)AttachmentStack).InvalidateMeasure();
    }
}
