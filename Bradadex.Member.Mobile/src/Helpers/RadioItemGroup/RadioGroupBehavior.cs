using System;
using System.Linq;
using Bradadex.Member.Mobile.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

#if ANDROID
using PlatformView = Android.Views.View;
#else
using PlatformView = System.Object;
#endif

namespace Bradadex.Member.Mobile.Helpers.RadioItemGroup;

public class RadioGroupBehavior : PlatformBehavior<VisualElement>
{
    /// <summary>
    /// Setting a non-blank group adds at most one RadioGroupBehavior; setting a blank or whitespace
    /// group removes every one already attached. Only elements that implement IRadioItem are
    /// affected.
    /// </summary>
    public static readonly BindableProperty GroupName = BindableProperty.CreateAttached( "GroupName",
                                                                                         typeof( string ),
                                                                                         typeof( RadioGroupBehavior ),
                                                                                         string.Empty,
                                                                                         BindingMode.OneWay,
                                                                                         null,
                                                                                         ( bindable, _, value ) =>
                                                                                         {
                                                                                             if(bindable is not VisualElement visualElement
                                                                                                || visualElement is not IRadioItem
                                                                                                || value is not string newGroup)
                                                                                                return;

                                                                                             // The list is copied first so that removing
                                                                                             // behaviors does not change the collection being
                                                                                             // enumerated.
                                                                                             var behaviors = visualElement.Behaviors.OfType<RadioGroupBehavior>().ToList();

                                                                                             if(string.IsNullOrWhiteSpace(newGroup))
                                                                                             {
                                                                                                 foreach(var behavior in behaviors)
                                                                                                 {
                                                                                                     visualElement.Behaviors.Remove(behavior);
                                                                                                 }
                                                                                             }
                                                                                             else
                                                                                             {
                                                                                                 // Changing from one non-blank group to another keeps
                                                                                                 // the existing behavior, which reads the group name
                                                                                                 // again each time it activates.
                                                                                                 if(behaviors.Count > 0)
                                                                                                     return;

                                                                                                 visualElement.Behaviors.Add(new RadioGroupBehavior());
                                                                                             }
                                                                                         } );

    private VisualElement? _visualElement;
    private Page? _page;

    private readonly IMainThreadService? _mainThreadService;

    /// <summary>
    /// The service can be null when no platform application is running; then every group update is
    /// skipped.
    /// </summary>
    public RadioGroupBehavior()
    {
        _mainThreadService = IPlatformApplication.Current?.Services.GetService<IMainThreadService>();
    }

    public static string? GetGroupName( BindableObject view )
    {
        return (string?)view.GetValue(RadioGroupBehavior.GroupName);
    }

    public static void SetGroupName( BindableObject view, string value )
    {
        view.SetValue( RadioGroupBehavior.GroupName, value );
    }

    /// <summary>
    /// Attaching joins the group before the platform base call runs.
    /// </summary>
    protected override void OnAttachedTo( VisualElement? bindable, PlatformView? platformView )
    {
        AttachedTo( bindable );
        base.OnAttachedTo( bindable, platformView );
    }

    protected override void OnDetachedFrom( VisualElement? bindable, PlatformView? platformView )
    {
        DetachedFrom( bindable );
        base.OnDetachedFrom( bindable, platformView );
    }

    private void AttachedTo( VisualElement? bindable )
    {
        // Page lookup and event subscription happen only once. If no parent page is found yet,
        // _visualElement stays null, so SetActive does nothing until a later attach finds a page.
        if(_page == null)
        {
            var page = bindable.FindParentPage<Page>();

            if(page != null)
            {
                _visualElement = bindable;
                _page = page;

                _page.HandlerChanged += OnPageHandlerChanged;
                _page.Appearing += OnPageAppearing;
                _page.Disappearing += OnPageDisappearing;
            }
        }

        SetActive( _visualElement, true );
    }

    /// <summary>
    /// Leaves the group's active state but keeps the page subscriptions; these are dropped only
    /// when the page loses its handler.
    /// </summary>
    private void DetachedFrom( VisualElement? bindable )
    {
        SetActive( _visualElement, false );
    }

    private void OnPageAppearing( object? sender, EventArgs e )
    {
        SetActive( _visualElement, true );
    }

    private void OnPageDisappearing( object? sender, EventArgs e )
    {
        SetActive( _visualElement, false );
    }

    /// <summary>
    /// A page whose handler becomes null is treated as gone: unsubscribe, then remove the item from
    /// its group entirely rather than only deactivating it.
    /// </summary>
    private void OnPageHandlerChanged( object? sender, EventArgs e )
    {
        if(sender is Page { Handler: null } page && page == _page)
        {
            if(_page != null)
            {
                _page.HandlerChanged -= OnPageHandlerChanged;
                _page.Appearing -= OnPageAppearing;
                _page.Disappearing -= OnPageDisappearing;

                _page = null;
            }

            var bindable = _visualElement;

            if(bindable is not IRadioItem radioItem)
            {
                _visualElement = null;

                return;
            }

            // The group name is read before the deferred call so the removal uses the name that
            // was current at this moment.
            var groupName = RadioGroupBehavior.GetGroupName(bindable) ?? string.Empty;

            // Removal is deferred to the main thread, so it is queued after any activation calls
            // posted earlier by SetActive.
            _mainThreadService?.BeginDeferredInvokeOnMainThread( () => RadioItemGroupManager.RemoveRadioItemFromRadioGroup(groupName,
                                                                                                                           radioItem) );

            _visualElement = null;
        }
    }

    /// <summary>
    /// Items with no group name, or elements that are not IRadioItem, are ignored. The group name
    /// and item are captured now, but the group update runs later on the main thread.
    /// </summary>
    private void SetActive( VisualElement? visualElement, bool isActive )
    {
        var groupName = visualElement == null ? string.Empty : RadioGroupBehavior.GetGroupName(visualElement) ?? string.Empty;

        if(visualElement is not IRadioItem radioItem || string.IsNullOrWhiteSpace(groupName) )
            return;

        _mainThreadService?.BeginDeferredInvokeOnMainThread( () =>
                                                             {
                                                                 // Activation adds the item to its group before
                                                                 // marking it active; deactivation only marks it
                                                                 // inactive and leaves it in the group.
                                                                 if(isActive)
                                                                 {
                                                                     RadioItemGroupManager.AddRadioItemToRadioGroup(groupName, radioItem);
                                                                 }

                                                                 RadioItemGroupManager.SetRadioItemActive(groupName, radioItem, isActive);
                                                             } );
    }
}
