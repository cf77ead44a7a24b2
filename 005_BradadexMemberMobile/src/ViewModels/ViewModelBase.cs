using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Base of the app's view models. So far it holds what the view handler mapper needs
/// (ViewHandlerExtensions): the navigation service and the shell path the view was shown at.
/// </summary>
public abstract partial class ViewModelBase : ObservableObject
{
    protected ViewModelBase(INavigationService navigationService)
    {
        NavigationService = navigationService;
    }

    public INavigationService NavigationService { get; }

    /// <summary>
    /// The shell route current when the view's binding context was set.
    /// </summary>
    public string CurrentShellPath { get; set; }
}
