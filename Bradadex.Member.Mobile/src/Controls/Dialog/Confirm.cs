/*
 * Builds a confirmation popup from a vertical stack of icon, title, message, an optional
 * caller-supplied view, a confirm button and a cancel button. All of these are created in code in
 * the constructor and bound to bindable properties on the popup itself. The icon, title and
 * message hide themselves when their bound value is empty. Clicking a button closes the popup with
 * the value from the matching abstract hook, so subclasses choose the result type; the bool
 * variant yields true or false. Once closed, the popup detaches the event handlers it attached.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services.Dialogs;
using System;

namespace Bradadex.Member.Mobile.Controls.Dialog;


/// <summary>
/// Simplest variant: the popup result is true when confirm is clicked and false when cancel is
/// clicked.
/// </summary>
public class Confirm : Confirm<bool>
{
    protected override bool OnConfirm() => true;

    protected override bool OnCancel() => false;
}

/// <summary>
/// T is the type of value passed to Close; subclasses decide it through OnConfirm and OnCancel.
/// </summary>
public abstract class Confirm<T> : BradadexDialog
{
    /// <summary>
    /// Being static in a generic class, each converter is shared by every popup of the same T.
    /// </summary>
    private static readonly IsNotEqualConverter IsNotEqualConverter = new();
    private static readonly IsNotNullConverter IsNotNullConverter = new();
    private static readonly IsStringNotNullOrWhiteSpaceConverter IsStringNotNullOrWhiteSpaceConverter = new();

    private static readonly LocalizedString DefaultConfirmButtonText = new("Common_GenericDialog_ConfirmButtonText");
    private static readonly LocalizedString DefaultCancelButtonText = new("Common_GenericDialog_CancelButtonText");

    /// <summary>
    /// Bottom margin on the icon and message, added to the stack's 8-unit spacing, leaves 16 units
    /// below each of them.
    /// </summary>
    private static readonly Thickness BottomSpace = new(0, 0, 0, 8);

    private readonly Button _confirm;
    private readonly Button _cancel;
    private readonly ContentView _content;

    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Confirm<T>));

    public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(FormattedString), typeof(Confirm<T>));

    /// <summary>
    /// Each change first empties and hides the slot, so a null or non-View value leaves it hidden.
    /// A View gets the popup as binding context, so it can bind to Title, Message and the other
    /// popup properties, and is then shown.
    /// </summary>
    public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(Confirm<T>), 
        propertyChanged: (bindable, _, value) =>
        {
            if (bindable is not Confirm<T> popup)
            {
                return;
            }

            popup._content.Content = null;
            popup._content.IsVisible = false;

            if (value is not View view)
            {
                return;
            }

            view.BindingContext = bindable;

            popup._content.Content = view;
            popup._content.IsVisible = true;
        });

    /// <summary>
    /// Null, empty or whitespace text is coerced to the localized default, so setting "  " shows
    /// the default confirm label instead of a blank button.
    /// </summary>
    public static readonly BindableProperty ConfirmButtonTextProperty = BindableProperty.Create(nameof(ConfirmButtonText), typeof(string), typeof(Confirm<T>), defaultValue: DefaultConfirmButtonText.Value,
        coerceValue: (_, value) => string.IsNullOrWhiteSpace(value as string) ? DefaultConfirmButtonText.Value : value);

    /// <summary>
    /// Same coercion as the confirm text, falling back to the localized default cancel label.
    /// </summary>
    public static readonly BindableProperty CancelButtonTextProperty = BindableProperty.Create(nameof(CancelButtonText), typeof(string), typeof(Confirm<T>), defaultValue: DefaultCancelButtonText.Value,
        coerceValue: (_, value) => string.IsNullOrWhiteSpace(value as string) ? DefaultCancelButtonText.Value : value);

    /// <summary>
    /// The coercion turns every value into false, so setting true has no effect and tapping outside
    /// never dismisses this popup.
    /// </summary>
    public static readonly BindableProperty CanBeDismissedByTappingOutsideOfPopupProperty = BindableProperty.Create(nameof(CanBeDismissedByTappingOutsideOfPopup), typeof(bool), typeof(Confirm<T>), defaultValue: false, coerceValue: (_, _) => false);

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public FormattedString Message
    {
        get => (FormattedString)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    /// <summary>
    /// Hides the base Content, which holds the stack built in the constructor; this value only
    /// fills the slot between the message and the buttons.
    /// </summary>
    public new View Content
    {
        get => (View)GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public string ConfirmButtonText
    {
        get => (string)GetValue(ConfirmButtonTextProperty);
        set => SetValue(ConfirmButtonTextProperty, value);
    }

    public string CancelButtonText
    {
        get => (string)GetValue(CancelButtonTextProperty);
        set => SetValue(CancelButtonTextProperty, value);
    }

    public new bool CanBeDismissedByTappingOutsideOfPopup
    {
        get => (bool)GetValue(CanBeDismissedByTappingOutsideOfPopupProperty);
        set => SetValue(CanBeDismissedByTappingOutsideOfPopupProperty, value);
    }

    protected Confirm()
    {
        // Sets the base property directly, because the hiding property below only changes the
        // bindable declared in this class.
        base.CanBeDismissedByTappingOutsideOfPopup = false;

        Opened += OnOpened;
        Closed += OnClosed;
        // The popup is its own binding context, and every binding below also names this as its
        // source.
        BindingContext = this;

        Image icon = new()
        {
            WidthRequest = 32,
            HeightRequest = 32,
            Aspect = Aspect.AspectFit,
            Margin = BottomSpace
        };
        icon.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), BindingMode.OneWay, source: this));
        // The icon is visible only while the Icon property differs from DialogIcon.None.
        icon.SetBinding(VisualElement.IsVisibleProperty, new Binding(BradadexDialog.IconProperty.PropertyName, BindingMode.OneWay, converter: IsNotEqualConverter, converterParameter: DialogIcon.None, source: this));

        Label title = new()
        {
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            FontSize = 20,
            LineHeight = 1
        };
        title.SetDynamicResource(VisualElement.StyleProperty, "Header-Small");
        title.SetBinding(Label.TextProperty, new Binding(Confirm<T>.TitleProperty.PropertyName, BindingMode.OneWay, source: this));
        // The title hides when it is null, empty or whitespace.
        title.SetBinding(VisualElement.IsVisibleProperty, new Binding(Confirm<T>.TitleProperty.PropertyName, BindingMode.OneWay, converter: IsStringNotNullOrWhiteSpaceConverter, source: this));

        Label message = new()
        {
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            Margin = BottomSpace
        };
        message.SetBinding(Label.FormattedTextProperty, new Binding(Confirm<T>.MessageProperty.PropertyName, BindingMode.OneWay, source: this));
        // The message hides when it is null.
        message.SetBinding(VisualElement.IsVisibleProperty, new Binding(Confirm<T>.MessageProperty.PropertyName, BindingMode.OneWay, converter: IsNotNullConverter, source: this));

        // The slot stays hidden until Content is set to a View.
        _content = new()
        {
            BindingContext = this,
            IsVisible = false
        };

        _confirm = new();
        _confirm.Clicked += OnConfirmClicked;
        _confirm.HandlerChanged += OnButtonHandlerChanged;
        _confirm.SetDynamicResource(VisualElement.StyleProperty, "BtnPrimary");
        _confirm.SetBinding(Button.TextProperty, new Binding(Confirm<T>.ConfirmButtonTextProperty.PropertyName, BindingMode.OneWay, source: this));

        _cancel = new();
        _cancel.Clicked += OnCancelClicked;
        _cancel.HandlerChanged += OnButtonHandlerChanged;
        _cancel.SetDynamicResource(VisualElement.StyleProperty, "BtnTertiary");
        _cancel.SetBinding(Button.TextProperty, new Binding(Confirm<T>.CancelButtonTextProperty.PropertyName, BindingMode.OneWay, source: this));

        // The order of the children fixes the on-screen order from top to bottom.
        base.Content = new VerticalStackLayout()
        {
            Spacing = 8,
            Children =
            {
                icon,
                title,
                message,
                _content,
                _confirm,
                _cancel
            }
        };
    }

    private void OnOpened(object? sender, PopupOpenedEventArgs e)
    {
        // After focusing, the confirm button is put in its Normal visual state at full opacity, so
        // it opens with its regular appearance.
        _confirm.Focus();
        VisualStateManager.GoToState(_confirm, VisualStateManager.CommonStates.Normal);
        _confirm.Opacity = 1;
    }

    private void OnClosed(object? sender, PopupClosedEventArgs e)
    {
        // Detaching these means neither popup events nor button clicks call back into this
        // instance after it closes.
        Opened -= OnOpened;
        Closed -= OnClosed;

        _confirm.Clicked -= OnConfirmClicked;
        _cancel.Clicked -= OnCancelClicked;

        _confirm.HandlerChanged -= OnButtonHandlerChanged;
        _cancel.HandlerChanged -= OnButtonHandlerChanged;
    }

    /// <summary>
    /// Closes the popup with the subclass's confirm result; Confirm passes true.
    /// </summary>
    private void OnConfirmClicked(object? sender, EventArgs e) => Close(OnConfirm());

    protected abstract T OnConfirm();

    /// <summary>
    /// Closes the popup with the subclass's cancel result; Confirm passes false.
    /// </summary>
    private void OnCancelClicked(object? sender, EventArgs e) => Close(OnCancel());

    protected abstract T OnCancel();

    private void OnButtonHandlerChanged(object? sender, EventArgs e)
    {
    }
}
