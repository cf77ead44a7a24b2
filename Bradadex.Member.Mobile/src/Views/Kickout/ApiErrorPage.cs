namespace Bradadex.Member.Mobile.Views.Kickout;

/// <summary>
/// The ApiErrorPage route (PageNameConstants.ApiErrorPage): the app's API error view as a page of
/// its own, left with the device's back button.
/// </summary>
public class ApiErrorPage : ContentPage
{
    public ApiErrorPage() => Content = new ApiErrorView();
}
