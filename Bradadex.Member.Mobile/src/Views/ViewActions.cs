using Microsoft.Maui.Animations;

namespace Bradadex.Member.Mobile.ViewActions;

/// <summary>
/// View actions a page runs on itself, without a parameter from a view model.
/// </summary>
public static class NonParameterAction
{
    const uint Duration = 250;

    static bool CanAnimate(VisualElement view) =>
        view.Handler?.MauiContext?.Services.GetService(typeof(IAnimationManager)) is not null;

    /// <summary>
    /// Pops the current Shell page.
    /// </summary>
    public static class BackCommand
    {
        public static Task ExecuteAsync() => Shell.Current?.GoToAsync("..") ?? Task.CompletedTask;
    }

    /// <summary>
    /// Fades the view in and slides it back to its place.
    /// </summary>
    public static class FadeInCommand
    {
        public static async Task ExecuteAsync(VisualElement view)
        {
            if (!CanAnimate(view))
            {
                view.Opacity = 1;
                view.TranslationY = 0;
                return;
            }

            view.Opacity = 0;
            await Task.WhenAll(view.FadeToAsync(1, Duration, Easing.CubicOut), view.TranslateToAsync(0, 0, Duration, Easing.CubicOut));
        }
    }

    /// <summary>
    /// Fades the view out.
    /// </summary>
    public static class FadeOutCommand
    {
        public static async Task ExecuteAsync(VisualElement view)
        {
            if (!CanAnimate(view))
            {
                view.Opacity = 0;
                return;
            }

            await view.FadeToAsync(0, Duration, Easing.CubicIn);
        }
    }
}
