/*
 * Tracks the window's system-bar and display-cutout insets for the current Android activity and
 * republishes them as .NET change notifications. Construction attaches the listener to the
 * activity's DecorView and seeds the value from the root insets. Each later dispatch runs through
 * SetWindowInsets into the WindowInsets setter, which raises PropertyChanged and pushes the value
 * to WindowInsetsUpdated.
 */
using System.ComponentModel;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Android.Runtime;
using AndroidX.Core.View;
using Insets = AndroidX.Core.Graphics.Insets;

namespace Bradadex.Member.Mobile.Services.WindowInsets;

public class OnApplyWindowInsetsListener : Java.Lang.Object, IOnApplyWindowInsetsListener
{
    /// <summary>
    /// Starts at null, which WindowInsetsUpdated drops, so subscribers only receive values pushed
    /// by the setter.
    /// </summary>
    private readonly BehaviorSubject<Insets?> _windowInsetsUpdated = new(null);
    private Insets _windowInsets = Insets.None;

    public IObservable<Insets> WindowInsetsUpdated =>
        _windowInsetsUpdated.Where(windowInsets => windowInsets is not null).Select(windowInsets => windowInsets!).DistinctUntilChanged().AsObservable();

    public Insets WindowInsets
    {
        get => _windowInsets;
        private set
        {
            if (ReferenceEquals(value, _windowInsets)) return;

            _windowInsets = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindowInsets)));
            _windowInsetsUpdated.OnNext(_windowInsets);
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public OnApplyWindowInsetsListener()
        => Initialize();

    public OnApplyWindowInsetsListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        => Initialize();

    public WindowInsetsCompat? OnApplyWindowInsets(global::Android.Views.View? v, WindowInsetsCompat? insets)
    {
        SetWindowInsets(insets);

        // Passing the insets on to the default handling lets the view still apply them after they
        // are recorded.
        return ViewCompat.OnApplyWindowInsets(v, insets);
    }

    private void Initialize()
    {
        // Throws when there is no current activity or window.
        var decorView = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.DecorView ?? throw new ApplicationException("Cannot locate DecorView");

        ViewCompat.SetOnApplyWindowInsetsListener(decorView, this);

        SetWindowInsets(ViewCompat.GetRootWindowInsets(decorView));
    }

    private void SetWindowInsets(WindowInsetsCompat? insets)
    {
        var windowInsets = OperatingSystem.IsAndroidVersionAtLeast(35)
            ? insets?.GetInsets(WindowInsetsCompat.Type.SystemBars() | WindowInsetsCompat.Type.DisplayCutout())
            : insets?.GetInsetsIgnoringVisibility(
                WindowInsetsCompat.Type.SystemBars() | WindowInsetsCompat.Type.DisplayCutout());

        // Null insets, such as before the view is attached, keep the previous value, so the setter
        // returns without notifying.
        windowInsets ??= WindowInsets;

        WindowInsets = windowInsets;
    }
}
