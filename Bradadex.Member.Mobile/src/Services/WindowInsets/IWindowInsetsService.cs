using System.ComponentModel;

namespace Bradadex.Member.Mobile.Services.WindowInsets;
/// <summary>
/// Reports system window insets as a MAUI Thickness and in native form.
/// </summary>
public interface IWindowInsetsService : INotifyPropertyChanged
{
    /// <summary>
    /// Pushes a new value each time the insets change.
    /// </summary>
    IObservable<Thickness> WindowInsetsUpdated { get; }
    Thickness WindowInsets { get; }
#if ANDROID
    AndroidX.Core.Graphics.Insets NativeWindowInsets { get; }
#endif
}
