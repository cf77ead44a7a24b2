using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Microsoft.Maui;
#if ANDROID
using Insets = AndroidX.Core.Graphics.Insets;
#endif

namespace Bradadex.Member.Mobile.Services.WindowInsets;

public class WindowInsetsService : IWindowInsetsService, INotifyPropertyChanged
{
    /// <summary>
    /// Created on first access to Current; that also builds the listener, which needs a current
    /// activity.
    /// </summary>
    private static readonly Lazy<IWindowInsetsService> _lazyWindowInsetsService = new(() => new WindowInsetsService());

    private readonly CompositeDisposable _disposables = new();
    private readonly BehaviorSubject<Thickness?> _updated = new(null);
    private Thickness _windowInsets;
#if ANDROID
    private Insets _nativeWindowInsets;
#endif

    public IObservable<Thickness> WindowInsetsUpdated =>
        _updated.Where(windowInsets => windowInsets is not null).Select(windowInsets => windowInsets!.Value).DistinctUntilChanged().AsObservable();

    public Thickness WindowInsets
    {
        get => _windowInsets;
        private set
        {
            // Thickness compares by value, so only real changes are published.
            if (value == _windowInsets) return;

            _windowInsets = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindowInsets)));
            _updated.OnNext(_windowInsets);
        }
    }

#if ANDROID
    public Insets NativeWindowInsets
    {
        get => _nativeWindowInsets;
        set
        {
            if (ReferenceEquals(value, _nativeWindowInsets)) return;

            _nativeWindowInsets = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NativeWindowInsets)));

            // Divides native pixels by display density to get layout units, e.g. a 63 px top at
            // density 2.625 becomes 24.
            var scale = OperatingSystem.IsAndroid() ? Microsoft.Maui.Devices.DeviceDisplay.Current.MainDisplayInfo.Density : 1.0;

            WindowInsets = new Thickness(
                _nativeWindowInsets.Left / scale,
                _nativeWindowInsets.Top / scale,
                _nativeWindowInsets.Right / scale,
                _nativeWindowInsets.Bottom / scale);
        }
    }
#endif

    public event PropertyChangedEventHandler? PropertyChanged;

    private WindowInsetsService()
    {
#if ANDROID
        // WindowInsets stays zero until the first native update arrives.
        _nativeWindowInsets = Insets.None;

        _disposables.Add(new OnApplyWindowInsetsListener().WindowInsetsUpdated.Subscribe(windowInsets => { NativeWindowInsets = windowInsets; }));
#endif
    }

    public static IWindowInsetsService Current => _lazyWindowInsetsService.Value;
}
