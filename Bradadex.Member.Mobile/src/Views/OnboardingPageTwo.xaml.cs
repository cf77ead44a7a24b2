/*
 * While visible, this onboarding page listens for ScrollTo messages and jumps its scroll view to
 * the bottom, registering on appearing and unregistering on disappearing.
 */
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class OnboardingPageTwo : BaseOnboardingPage
{
    private readonly IMessengerWrapper _messenger;

    public OnboardingPageTwo(OnboardingViewModelTwo viewModel, IMessengerWrapper messenger) : base(viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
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
        // Pairs with the OnAppearing registration, so a hidden page ignores ScrollTo messages.
        _messenger.Unregister<ScrollTo>(this);
    }

    private async void ScrollToBottom()
    {
        // Scrolls without animation to a y offset equal to the content height.
        await mainScrollView.ScrollToAsync(0, mainScrollView.ContentSize.Height, false);
    }
}
