/*
 * Implements a tooltip that acts as a radio item, where being selected means being visible.
 * Selection changes go through the IsSelected changed callback. That callback syncs IsVisible,
 * reports the new state to RadioItemGroupManager for the item's GroupName, and runs
 * ExpandedCommand or CollapsedCommand. OnPropertyChanged feeds outside changes to IsVisible back
 * into IsSelected. Until the first Loaded event, IsLoading makes the callback ignore changes. The
 * attached TapToToggle property hands a tooltip to RadioItemToggleBehavior on another element, and
 * ToolTipText coerces plain strings into styled formatted text.
 */
using System.Windows.Input;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Helpers.RadioItemGroup;

namespace Bradadex.Member.Mobile.Controls;

public partial class ToolTipView : ContentView, IRadioItem
{
    #region IRadioItem Members
    /// <summary>
    /// Starts true and is cleared once by OnViewLoaded. While it is true, the IsSelected changed
    /// callback ignores every change, so initial values from XAML or bindings neither toggle
    /// visibility nor notify the group or the commands.
    /// </summary>
    public bool IsLoading { get; set; } = true;

    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    public string GroupName
    {
        get => (string)GetValue(GroupNameProperty);
        set => SetValue(GroupNameProperty, value);
    }

    public ICommand? ExpandedCommand
    {
        get => (ICommand?)GetValue(ExpandedCommandProperty);
        set => SetValue(ExpandedCommandProperty, value);
    }

    public ICommand? CollapsedCommand
    {
        get => (ICommand?)GetValue(CollapsedCommandProperty);
        set => SetValue(CollapsedCommandProperty, value);
    }

    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public static ToolTipView? GetTapToToggle(BindableObject view)
    {
        return (ToolTipView?)view.GetValue(TapToToggleProperty);
    }

    public static void SetTapToToggle(BindableObject view, ToolTipView? value)
    {
        view.SetValue(TapToToggleProperty, value);
    }

    /// <summary>
    /// Two-way, so a toggle made inside the view, by a tap or a visibility change, flows back to
    /// the bound source.
    /// </summary>
    public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
        nameof(IsSelected),
        typeof(bool), typeof(ToolTipView), false,
        BindingMode.TwoWay, null,
        (bindable, _, value) =>
        {
            if (bindable is not ToolTipView view)
            {
                return;
            }

            if (value is not bool isChecked)
            {
                return;
            }

            if (view.IsLoading)
            {
                return;
            }

            // Assigned only when different, because setting IsVisible raises OnPropertyChanged,
            // which writes IsSelected back. For example, going from false to true sets IsVisible
            // to true; OnPropertyChanged then finds both equal and stops, so no loop forms.
            if (view.IsVisible != isChecked)
            {
                view.IsVisible = isChecked;
            }

            // When the obsolete ToggleToolTipCommand is bound, only visibility is updated, and
            // group coordination and the expanded/collapsed commands are skipped.
            if (view.ToggleToolTipCommand != null)
            {
                return;
            }

            // The group is told the new state before the matching command runs; GroupName may be
            // empty after coercion.
            RadioItemGroupManager
                .SetRadioItemSelectionInRadioGroup(view.GroupName, view, isChecked);

            if (isChecked)
            {
                // A command runs only if it is set and CanExecute returns true for
                // CommandParameter; a null command gives null, which the `is true` pattern treats
                // as false.
                if (view.ExpandedCommand?.CanExecute(view.CommandParameter) is true)
                {
                    view.ExpandedCommand?.Execute(view.CommandParameter);
                }
            }
            
            if (!isChecked)
            {
                if (view.CollapsedCommand?.CanExecute(view.CommandParameter) is true)
                {
                    view.CollapsedCommand?.Execute(view.CommandParameter);
                }
            }
        });

    public static readonly BindableProperty GroupNameProperty = BindableProperty.Create(
        nameof(GroupName),
        typeof(string),
        typeof(ToolTipView),
        defaultValue: string.Empty,
        BindingMode.OneTime,
        null,
        (bindable, oldValue, newValue) =>
        {
            if (bindable is not ToolTipView view)
            {
                return;
            }

            // Blank names are never passed to AddRadioItemToRadioGroup below, so only a non-blank
            // old name can have a registration to remove.
            if (oldValue is string oldGroupName
                && !string.IsNullOrWhiteSpace(oldGroupName))
            {
                RadioItemGroupManager.RemoveRadioItemFromRadioGroup(oldGroupName, view);
            }

            if (newValue is not string newGroupName
                || string.IsNullOrWhiteSpace(newGroupName))
            {
                return;
            }

            RadioItemGroupManager.AddRadioItemToRadioGroup(newGroupName, view);
            // A view that is already selected when it joins a group is reported as selected at
            // once. This happens even while IsLoading is true, unlike the IsSelected callback.
            if (view.IsSelected)
            {
                RadioItemGroupManager.SetRadioItemSelectionInRadioGroup(
                    view.GroupName,
                    view,
                    view.IsSelected);
            }
        }, coerceValue: (_, value) =>
        {
            // Null, whitespace and non-string values become string.Empty. For example, "  " is
            // stored as empty, and the changed callback then treats the view as belonging to no
            // group.
            if (value is string groupName
                && !string.IsNullOrWhiteSpace(groupName))
            {
                return groupName;
            }

            return string.Empty;
        });

    public static readonly BindableProperty ExpandedCommandProperty =
        BindableProperty.Create(nameof(ExpandedCommand), typeof(ICommand), typeof(ToolTipView));

    public static readonly BindableProperty CollapsedCommandProperty =
        BindableProperty.Create(nameof(CollapsedCommand), typeof(ICommand), typeof(ToolTipView));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ToolTipView));

    /// <summary>
    /// Attached to another element to name the tooltip it toggles. The changed callback passes the
    /// tooltip, or null when cleared or not an IRadioItem, to RadioItemToggleBehavior for that
    /// element.
    /// </summary>
    public static readonly BindableProperty TapToToggleProperty = BindableProperty.CreateAttached(
        "TapToToggle", typeof(ToolTipView), typeof(ToolTipView), null,
        propertyChanged: (bindable, _, value) =>
            RadioItemToggleBehavior.SetRadioItem(bindable, value as IRadioItem));

    #endregion

    private const bool LegacyExpandCollapseDisabled = false;
    private const string LegacyExpandCollapseMessage = "See /ext-mobile-bradeno/docs/Controls/ToolTipView.md";

    public static readonly BindableProperty TextTypeProperty =
        BindableProperty.Create(nameof(TextType), typeof(TextType), typeof(ToolTipView), TextType.Text);

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(int), typeof(ToolTipView), 0);

    public static readonly BindableProperty PointerMarginProperty =
        BindableProperty.Create(nameof(PointerMargin), typeof(Thickness), typeof(ToolTipView));

    /// <summary>
    /// Binding the legacy ToggleToolTipCommand makes the IsSelected changed callback stop right
    /// after updating visibility.
    /// </summary>
    [Obsolete(LegacyExpandCollapseMessage)]
    public static readonly BindableProperty ToggleToolTipCommandProperty = BindableProperty.Create(
        nameof(ToggleToolTipCommand),
        typeof(ICommand),
        typeof(ToolTipView));

    [Obsolete(LegacyExpandCollapseMessage)]
    public static readonly BindableProperty ToggleToolTipCommandParameterProperty = BindableProperty.Create(
        nameof(ToggleToolTipCommandParameter),
        typeof(object),
        typeof(ToolTipView));

    [Obsolete(LegacyExpandCollapseMessage)]
    public static readonly BindableProperty ToggleableElementProperty = BindableProperty.Create(
        nameof(ToggleableElement),
        typeof(ToolTipView),
        typeof(ToolTipView));

    [Obsolete(LegacyExpandCollapseMessage)]
    public ICommand? ToggleToolTipCommand
    {
        get => (ICommand?)GetValue(ToggleToolTipCommandProperty);
        set => SetValue(ToggleToolTipCommandProperty, value);
    }

    [Obsolete(LegacyExpandCollapseMessage)]
    public object? ToggleToolTipCommandParameter
    {
        get => GetValue(ToggleToolTipCommandParameterProperty);
        set => SetValue(ToggleToolTipCommandParameterProperty, value);
    }

    [Obsolete(LegacyExpandCollapseMessage)]
    public VisualElement? ToggleableElement
    {
        get => (ToolTipView?)GetValue(ToggleableElementProperty);
        set => SetValue(ToggleableElementProperty, value);
    }

    public static readonly BindableProperty ToolTipTextProperty =
        BindableProperty.Create(
            nameof(ToolTipText),
            typeof(FormattedString),
            typeof(ToolTipView),
            default(FormattedString),
            BindingMode.OneWay,
            coerceValue: CoerceTitle
        );

    /// <summary>
    /// A string becomes a FormattedString with one span styled by the ToolTip-BodyText-Span
    /// resource. A FormattedString keeps its spans, and any span without a style gets that same
    /// style. Any other value is returned unchanged.
    /// </summary>
    private static object? CoerceTitle(BindableObject bindable, object? value)
    {
        if (value is string textValue)
        {
            return new FormattedString
            {
                Spans =
                {
                    new Span
                    {
                        Text = textValue,
                        Style = ResourcesHelper.GetValue<Style>("ToolTip-BodyText-Span")
                    }
                }
            };
        }

        if (value is FormattedString formattedText)
        {
            foreach (var span in formattedText.Spans)
            {
                // Fills only missing styles, so spans styled by the caller keep theirs; the spans
                // of the passed instance are changed in place.
                span.Style ??= ResourcesHelper.GetValue<Style>("ToolTip-BodyText-Span");
            }

            return value;
        }

        return value;
    }

    public FormattedString ToolTipText
    {
        get => (FormattedString)GetValue(ToolTipTextProperty);
        set => SetValue(ToolTipTextProperty, value);
    }

    public static readonly BindableProperty PointerLocationProperty =
        BindableProperty.Create(nameof(PointerLocation), typeof(ToolTipPointerLocation), typeof(ToolTipView));

    public TextType TextType
    {
        get => (TextType)GetValue(TextTypeProperty);
        set => SetValue(TextTypeProperty, value);
    }

    public int CornerRadius
    {
        get => (int)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public Thickness PointerMargin
    {
        get => (Thickness)GetValue(PointerMarginProperty);
        set => SetValue(PointerMarginProperty, value);
    }

    public ToolTipPointerLocation PointerLocation
    {
        get => (ToolTipPointerLocation)GetValue(PointerLocationProperty);
        set => SetValue(PointerLocationProperty, value);
    }

    public ToolTipView()
    {
        InitializeComponent();

        Loaded += OnViewLoaded;

        try
        {
            // Uses the DefaultToolTip template from the view's own resources when present;
            // otherwise it reassigns the current template, which leaves it unchanged.
            ControlTemplate = Resources.TryGetValue("DefaultToolTip", out var templateObj)
                              && templateObj is ControlTemplate controlTemplate
                ? controlTemplate
                : ControlTemplate;
        }
        catch
        {
            // Fallback for xaml preview
        }
    }

    private void OnViewLoaded(object? sender, EventArgs e)
    {
        // The handler detaches itself, so it runs once per instance; from then on, changes to
        // IsSelected take full effect.
        IsLoading = false;

        Loaded -= OnViewLoaded;
    }

    private void ToolTipTapped(object? sender, TappedEventArgs e)
    {
        // Flipping IsSelected routes the tap through the IsSelected changed callback, which shows
        // or hides the view, updates the group and runs the matching command.
        IsSelected = !IsSelected;
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // Keeps IsSelected in step when visibility is changed directly. For example, a binding
        // that sets IsVisible to false makes IsSelected false; after loading, that updates the
        // group and runs CollapsedCommand. The inequality check prevents a write-back loop with
        // the IsSelected callback.
        if (string.Equals(
                    IsVisibleProperty.PropertyName,
                    propertyName,
                    StringComparison.Ordinal)
                && IsVisible != IsSelected)
        {
            IsSelected = IsVisible;
        }
    }
}
