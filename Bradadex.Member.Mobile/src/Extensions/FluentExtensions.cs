/*
 * Fluent helpers for building .NET MAUI view trees in code. Each extension makes one change to the
 * object it is called on and returns that same object, typed as its concrete type, so calls can be
 * chained. The single-item overloads wrap the item in a one-element collection and hand it to the
 * list overload. No state is kept between calls.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Extensions;

using Behavior = Microsoft.Maui.Controls.Behavior;

public static class FluentExtensions
{
    /// <summary>
    /// SetDynamicResource ties the property to the resource key rather than to its current value,
    /// so replacing that resource later updates the element.
    /// </summary>
    public static TElement DynamicResource<TElement>(this TElement element,
        BindableProperty property,
        string key)
        where TElement : Element
    {
        element.SetDynamicResource(property, key);

        return element;
    }

    /// <summary>
    /// The collection expression [child] builds a one-element list for the overload below.
    /// </summary>
    public static TLayout AddChildren<TLayout>(this TLayout layout, IView child)
        where TLayout : Layout =>
        AddChildren(layout, [child]);

    public static TLayout AddChildren<TLayout>(this TLayout layout,
        IList<IView> children)
        where TLayout : Layout
    {
        // Children are appended in list order after any existing children. An empty list leaves
        // the layout unchanged.
        foreach (var child in children)
            layout.Children.Add(child);

        return layout;
    }

    public static TVisualElement AddBehaviors<TVisualElement>(this TVisualElement visualElement,
        Behavior behavior) where TVisualElement : VisualElement =>
        AddBehaviors(visualElement, [behavior]);

    public static TVisualElement AddBehaviors<TVisualElement>(this TVisualElement visualElement,
        IList<Behavior> behaviors)
        where TVisualElement : VisualElement
    {
        // Behaviors are attached in list order as they are added to the collection.
        foreach (var behavior in behaviors)
            visualElement.Behaviors.Add(behavior);

        return visualElement;
    }

    public static TVisualElement AddTriggers<TVisualElement>(this TVisualElement visualElement,
        TriggerBase trigger)
        where TVisualElement : VisualElement =>
        AddTriggers(visualElement, [trigger]);

    public static TVisualElement AddTriggers<TVisualElement>(this TVisualElement visualElement,
        IList<TriggerBase> triggers)
        where TVisualElement : VisualElement
    {
        // Triggers are added in list order to the element's Triggers collection.
        foreach (var trigger in triggers)
            visualElement.Triggers.Add(trigger);

        return visualElement;
    }

    public static TView AddGestureRecognizers<TView>(this TView view,
        GestureRecognizer gestureRecognizer)
        where TView : View =>
        AddGestureRecognizers(view, [gestureRecognizer]);

    public static TView AddGestureRecognizers<TView>(this TView view,
        IList<GestureRecognizer> gestureRecognizers)
        where TView : View
    {
        foreach (var gestureRecognizer in gestureRecognizers)
            view.GestureRecognizers.Add(gestureRecognizer);

        return view;
    }

    public static TBindableObject Bind<TBindableObject>(this TBindableObject bindableObject,
        BindableProperty property,
        BindingBase binding)
        where TBindableObject : BindableObject
    {
        bindableObject.SetBinding(property, binding);

        return bindableObject;
    }

    public static TBindableObject SetGridRow<TBindableObject>(this TBindableObject bindableObject,
        int row,
        int span = 1)
        where TBindableObject : BindableObject
    {
        // Out-of-range inputs are clamped. For example, SetGridRow(-2, 0) gives row 0 and span 1.
        // A row past the grid's defined rows is not checked here.
        Grid.SetRow(bindableObject, Math.Max(0, row));
        Grid.SetRowSpan(bindableObject, Math.Max(1, span));

        return bindableObject;
    }

    public static TBindableObject SetGridColumn<TBindableObject>(this TBindableObject bindableObject,
        int column,
        int span = 1)
        where TBindableObject : BindableObject
    {
        // Uses the same clamping as SetGridRow. For example, column -1 with span 3 gives column 0
        // and span 3.
        Grid.SetColumn(bindableObject, Math.Max(0, column));
        Grid.SetColumnSpan(bindableObject, Math.Max(1, span));

        return bindableObject;
    }

    /// <summary>
    /// C# events cannot be passed as values, so the caller supplies the += step as a lambda, for
    /// example (b, h) =&gt; b.Clicked += h. The handler is invoked only when the event fires.
    /// </summary>
    public static T Subscribe<T,
        TEventArgs>(this T sender,
        Action<T, EventHandler<TEventArgs>> subscription,
        EventHandler<TEventArgs> handler)
        where TEventArgs : EventArgs
        where T : class
    {
        subscription(sender, handler);

        return sender;
    }

    public static T SubscribeToPropertyChange<T>(this T sender,
        System.ComponentModel.PropertyChangedEventHandler handler)
        where T : class, System.ComponentModel.INotifyPropertyChanged
    {
        // Only attaches the handler. Nothing here detaches it, so the sender keeps a reference to
        // the handler.
        sender.PropertyChanged += handler;

        return sender;
    }
}
