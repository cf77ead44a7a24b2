/*
 * Boots the MAUI app: the window's root page comes from the dependency container, analytics
 * recording starts on launch, and each move to background or foreground is broadcast as an
 * AppWindowStateChangedMessage through the injected messenger.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile;

public partial class App : Application
{
    private readonly Settings _settings;
    private readonly IMessengerWrapper _messengerWrapper;

    public App(AppShellViewModel appShellViewModel, IMessengerWrapper messengerWrapper, Settings settings)
    {
        InitializeComponent();

        _messengerWrapper = messengerWrapper;
        _settings = settings;
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
        // Resolving AppShell from the service provider lets the container inject its dependencies;
        // the null-forgiving operator assumes the platform application is set before any window is
        // created.
        return new (Microsoft.Maui.IPlatformApplication.Current!.Services.GetRequiredService<AppShell>());
    }

    protected override void OnStart()
    {
        HeapInc.Maui.Heap.StartRecording(_settings.HeapAppId ?? string.Empty);
    }

    protected override void OnSleep()
    {
        _messengerWrapper.Send(new AppWindowStateChangedMessage(AppWindowState.Background));
        
        base.OnSleep();
    }

    protected override void OnResume()
    {
        _messengerWrapper.Send(new AppWindowStateChangedMessage(AppWindowState.Foreground));
        
        base.OnResume();
    }
}
