/*
 * Base view model contract: navigation, initialization and back commands, busy and loading state,
 * and query parameters received through MAUI's IQueryAttributable.
 */
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels;

public interface IViewModelBase : IQueryAttributable
{
    INavigationService NavigationService { get; }
    IAsyncRelayCommand InitializeAsyncCommand { get; }
    IAsyncRelayCommand BackCommand { get; }
    bool IsBusy { get; }
    public bool IsLoading { get; set; }
    public bool IsInitialized { get; }

    Task InitializeAsync();
}
