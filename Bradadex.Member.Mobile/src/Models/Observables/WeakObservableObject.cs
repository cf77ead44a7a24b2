/*
 * Routes PropertyChanged and PropertyChanging through a MAUI WeakEventManager so that subscribers
 * are held by weak reference. The raise overrides hand each event to the manager, and both the
 * explicit interface events and the public hiding events add and remove handlers under the same
 * names, so a handler reaches the same list whichever way it subscribes.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui;
using System.Text.Json.Serialization;
using System.Text.Json;
using PropertyChangingEventArgs = System.ComponentModel.PropertyChangingEventArgs;
using PropertyChangingEventHandler = System.ComponentModel.PropertyChangingEventHandler;


namespace Bradadex.Member.Mobile.Models.Observables;

/// <summary>
/// Observable class that uses a WeakEventManager.
/// </summary>
public abstract class WeakObservableObject : ObservableObject, INotifyPropertyChanged, INotifyPropertyChanging
{
    private readonly WeakEventManager _weakEventManager = new();

    /// <summary>
    /// Does not call the base, so ObservableObject's own event field never fires; every
    /// notification goes through the manager.
    /// </summary>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        _weakEventManager.HandleEvent(this, e, nameof(PropertyChanged));
    }

    protected override void OnPropertyChanging(PropertyChangingEventArgs e)
    {
        _weakEventManager.HandleEvent(this, e, nameof(PropertyChanging));
    }

    /// <summary>
    /// Re-implementing the interface events sends subscriptions made through an
    /// INotifyPropertyChanged reference to the manager rather than to the base event, which is
    /// never raised.
    /// </summary>
    event PropertyChangedEventHandler? INotifyPropertyChanged.PropertyChanged
    {
        add => _weakEventManager.AddEventHandler(value, nameof(PropertyChanged));
        remove => _weakEventManager.RemoveEventHandler(value, nameof(PropertyChanged));
    }

    event PropertyChangingEventHandler? INotifyPropertyChanging.PropertyChanging
    {
        add => _weakEventManager.AddEventHandler(value, nameof(PropertyChanging));
        remove => _weakEventManager.RemoveEventHandler(value, nameof(PropertyChanging));
    }

    public new event PropertyChangedEventHandler? PropertyChanged
    {
        add => _weakEventManager.AddEventHandler(value, nameof(PropertyChanged));
        remove => _weakEventManager.RemoveEventHandler(value, nameof(PropertyChanged));
    }

    public new event PropertyChangingEventHandler? PropertyChanging
    {
        add => _weakEventManager.AddEventHandler(value, nameof(PropertyChanging));
        remove => _weakEventManager.RemoveEventHandler(value, nameof(PropertyChanging));
    }
}
