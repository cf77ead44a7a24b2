/*
 * Lets a view model react when its view appears and disappears.
 */
namespace Bradadex.Member.Mobile.ViewModels;

public interface ILifecycleViewModel
{
    void OnViewAppearing();
    void OnViewDisappearing();
}
