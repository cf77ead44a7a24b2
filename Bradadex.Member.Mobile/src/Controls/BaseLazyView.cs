using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Tab content that is built only when its tab is first selected. Subclasses pass the factory of
/// the real view (e.g. <c>services.GetRequiredService&lt;HomeView&gt;</c>); the TabBar then tells
/// the view's model when the tab appears and disappears.
/// </summary>
public abstract class BaseLazyView<TView> : LazyView<TView> where TView : View, new()
{
    readonly Func<View> _createView;

    protected BaseLazyView(Func<View> createView)
    {
        _createView = createView;
    }

    public override ValueTask LoadViewAsync(CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        Content = _createView();
        HasLazyViewLoaded = true;
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// The view model is initialized on the first appearance only; every appearance is reported.
    /// A view that shares its page's view model (inherited) leaves it to the page.
    /// </summary>
    public void OnViewAppeared()
    {
        var viewModel = Content?.BindingContext;
        if (viewModel == BindingContext)
            return;
        if (viewModel is IViewModelBase { IsInitialized: false } viewModelBase && viewModelBase.InitializeAsyncCommand.CanExecute(null))
            viewModelBase.InitializeAsyncCommand.Execute(null);

        if (viewModel is ILifecycleViewModel lifecycleViewModel)
            lifecycleViewModel.OnViewAppearing();
    }

    public void OnViewDisappeared()
    {
        if (Content?.BindingContext is ILifecycleViewModel lifecycleViewModel && lifecycleViewModel != BindingContext)
            lifecycleViewModel.OnViewDisappearing();
    }
}
