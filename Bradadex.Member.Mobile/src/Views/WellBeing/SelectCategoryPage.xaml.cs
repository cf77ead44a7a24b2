/*
 * Scrolls this page to a well-being category when a message naming that category arrives. The
 * handler is registered in OnAppearing and removed in OnDisappearing, so messages are only acted
 * on while the page is shown. On each message it waits 500 ms, finds the child of CategoriesStack
 * bound to that category, and scrolls it to the top.
 */
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class SelectCategoryPage : FadePage
{
    private readonly IMessengerWrapper _messenger;

    public SelectCategoryPage(SelectCategoryViewModel viewModel, IMessengerWrapper messenger)
    {
        InitializeComponent();
        BindingContext = viewModel;
        _messenger = messenger;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        _messenger.Register<WellBeingCategoryExpanderModel>(this, ScrollToCategory);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _messenger.Unregister<WellBeingCategoryExpanderModel>(this);
    }

    private async void ScrollToCategory(object recipient, WellBeingCategoryExpanderModel category)
    {
        if (category != null)
        {
            await Task.Delay(500);

            // BindingContext is typed as object, so == compares references: the message must carry
            // the same instance the stack item is bound to, or nothing scrolls.
            var categoryView = CategoriesStack.Children.OfType<BindableObject>()
                .FirstOrDefault(child => child?.BindingContext == category) as VisualElement;

            if (categoryView != null)
            {
                await scrollView.ScrollToAsync(categoryView, ScrollToPosition.Start, true);
            }
        }
    }
}
